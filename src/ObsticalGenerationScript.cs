/*
 * Spawns one obstacle prefab at this object's position in Start, chosen by the saved Levels value:
 * level 1 uses Obstacal[0], level 2 uses Obstacal[1], and any other level spawns nothing.
 */
using UnityEngine;

public class ObsticalGenerationScript : MonoBehaviour {

    public GameObject[] Obstacal;

    public Vector3 temp;

    public static ObsticalGenerationScript instance;

    // Use this for initialization
    void Start () {

        instance = this;

        temp = this.transform.position;

        for (int i = 1;  i <= 2;  i++)
        {
            if (i == PlayerPrefs.GetInt("Levels"))
            {
                Instantiate(Obstacal[i-1], temp, Quaternion.identity);
            }
            
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

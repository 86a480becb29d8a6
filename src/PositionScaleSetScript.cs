/*
 * Chooses which of two pendulum setups is visible when the object starts, based on the saved
 * Levels number. The levels listed in Start get the second pendulum and its top piece. Every other
 * level gets the first pair, and in both cases the unused pair is deactivated.
 */
using UnityEngine;

public class PositionScaleSetScript : MonoBehaviour {

    public GameObject Pendulam;
    public GameObject pendulamTop;
    public GameObject Pendulam2;
    public GameObject pendulamTop2;



    // Use this for initialization
    void Start () {

        // Sixteen level numbers select the second pair. For example, Levels 17 activates
        // Pendulam2, while 18 falls to the else branch. A missing Levels key reads as 0 and so
        // gets the first pair.
        if (PlayerPrefs.GetInt("Levels") == 11 || PlayerPrefs.GetInt("Levels") == 17 || PlayerPrefs.GetInt("Levels") == 19 ||
            PlayerPrefs.GetInt("Levels") == 28 || PlayerPrefs.GetInt("Levels") == 30 || PlayerPrefs.GetInt("Levels") == 31 ||
            PlayerPrefs.GetInt("Levels") == 35 || PlayerPrefs.GetInt("Levels") == 40 || PlayerPrefs.GetInt("Levels") == 42 ||
            PlayerPrefs.GetInt("Levels") == 43 || PlayerPrefs.GetInt("Levels") == 51 || PlayerPrefs.GetInt("Levels") == 52 ||
            PlayerPrefs.GetInt("Levels") == 54 || PlayerPrefs.GetInt("Levels") == 55 || PlayerPrefs.GetInt("Levels") == 44 || PlayerPrefs.GetInt("Levels") == 45)
        {
            Pendulam2.SetActive(true);
            pendulamTop2.SetActive(true);
            Pendulam.SetActive(false);
            pendulamTop.SetActive(false);
        }
        else { 
         Pendulam2.SetActive(false);
        pendulamTop2.SetActive(false);
         Pendulam.SetActive(true);
        pendulamTop.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

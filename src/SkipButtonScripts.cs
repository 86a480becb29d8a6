using UnityEngine;

public class SkipButtonScripts : MonoBehaviour {

    public static SkipButtonScripts instance;

   
	// Use this for initialization
	void Start () {
        instance = this;
	}
	
	// Update is called once per frame
	void Update () {
       


    }

    public void SkipButtonCalled()
    {
        PlayerPrefs.SetInt("Level1Star", 0);
        PlayerPrefs.SetInt("Level2Star", 0);
        PlayerPrefs.SetInt("Level3Star", 0);
        PlayerPrefs.SetInt("Level4Star", 0);

    }
}

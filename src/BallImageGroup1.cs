/*
 * Each frame, while the saved level is 0 to 19, shows three ball icons and turns on a cross over
 * one of them. The choice depends on GameManager's TotalGameBall minus NumberOFBalls.
 */
using UnityEngine;

public class BallImageGroup1 : MonoBehaviour {

	public GameObject ball1image;
	public GameObject ball2image;
	public GameObject ball3image;


	public GameObject ball1imageCross;
	public GameObject ball2imageCross;
	public GameObject ball3imageCross;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved level this band
		// applies.
		if(PlayerPrefs.GetInt("Levels")>=0 && PlayerPrefs.GetInt("Levels")<=19)
		{
			ball1image.SetActive(true);
			ball2image.SetActive(true);
			ball3image.SetActive(true);
			// Crosses are only ever switched on, so each one stays once shown. A difference of 2
			// crosses the first icon, 1 the second and 0 the third; for example, 3 minus 1 crosses
			// the first.
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==2)
			{
				ball1imageCross.SetActive(true);
			}
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==1)
			{
				ball2imageCross.SetActive(true);
			}
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==0)
			{
				ball3imageCross.SetActive(true);
			}
		}
	
	}
}

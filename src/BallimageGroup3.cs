/*
 * Each frame, while the saved level is 40 to 59, shows five ball icons and crosses them off by the
 * difference between GameManager's TotalGameBall and NumberOFBalls.
 */
using UnityEngine;

public class BallimageGroup3 : MonoBehaviour {
	public GameObject ball1image;
	public GameObject ball2image;
	public GameObject ball3image;
	public GameObject ball4image;
	public GameObject ball5image;

	public GameObject ball1imageCross;
	public GameObject ball2imageCross;
	public GameObject ball3imageCross;
	public GameObject ball4imageCross;
	public GameObject ball5imageCross;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(PlayerPrefs.GetInt("Levels")>=40 && PlayerPrefs.GetInt("Levels")<=59)
		{
			ball1image.SetActive(true);
			ball2image.SetActive(true);
			ball3image.SetActive(true);
			ball4image.SetActive(true);
			ball5image.SetActive(true);
			// Crosses are only switched on, so each stays set once shown. A difference of 4
			// crosses the first icon and 0 crosses the fifth; for example, 5 minus 2 gives 3 and
			// crosses the second.
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==4)
			{
				ball1imageCross.SetActive(true);
			}
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==3)
			{
				ball2imageCross.SetActive(true);
			}
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==2)
			{
				ball3imageCross.SetActive(true);
			}
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==1)
			{
				ball4imageCross.SetActive(true);
			}
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==0)
			{
				ball5imageCross.SetActive(true);
			}
		}
	}
}

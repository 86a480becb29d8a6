/*
 * Each frame, while the saved level is 20 to 39, shows four ball icons and crosses them off by the
 * difference between GameManager's TotalGameBall and NumberOFBalls.
 */
using UnityEngine;

public class BallimageGroup2 : MonoBehaviour {

	public GameObject ball1image;
	public GameObject ball2image;
	public GameObject ball3image;
	public GameObject ball4image;

	public GameObject ball1imageCross;
	public GameObject ball2imageCross;
	public GameObject ball3imageCross;
	public GameObject ball4imageCross;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(PlayerPrefs.GetInt("Levels")>=20 && PlayerPrefs.GetInt("Levels")<=39)
		{
			ball1image.SetActive(true);
			ball2image.SetActive(true);
			ball3image.SetActive(true);
			ball4image.SetActive(true);
			// Crosses are switched on and never off, so they accumulate as the difference passes
			// 3, 2, 1 and 0. The icons are crossed first to fourth in that order; for example, 4
			// minus 1 gives 3 and crosses the first.
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==3)
			{
				ball1imageCross.SetActive(true);
			}
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==2)
			{
				ball2imageCross.SetActive(true);
			}
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==1)
			{
				ball3imageCross.SetActive(true);
			}
			if(GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls==0)
			{
				ball4imageCross.SetActive(true);
			}
		}
	
	}
}

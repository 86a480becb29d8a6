/*
 * Fills a GUIText each frame with a game value chosen by this object's name, read from the
 * CounterScript and GameManager singletons; a name matching none of the six cases leaves the text
 * unchanged.
 */
using UnityEngine;

public class CounterText : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.name == "RemainingTimeText"){
			gameObject.GetComponent<GUIText>().text =CounterScript.instance.mftimeleft;
		}
		
		if(transform.name == "RemainingBallText"){
			// Shows balls left: with 3 in total and 1 used this reads 2.
			gameObject.GetComponent<GUIText>().text =(GameManager.instance.TotalGameBall-GameManager.instance.NumberOFBalls).ToString();
		}
		
		if(transform.name == "ScoreText"){
			gameObject.GetComponent<GUIText>().text =GameManager.instance.GameScore.ToString();
		}
		
		if(transform.name == "HighScoreText"){
			gameObject.GetComponent<GUIText>().text =GameManager.instance.GameHighScore.ToString();
		}
		
		if(transform.name == "Attempts"){
			gameObject.GetComponent<GUIText>().text =GameManager.instance.Attempts.ToString();
		}
		
		if(transform.name == "TotalTime"){
			gameObject.GetComponent<GUIText>().text =CounterScript.instance.GameTime.ToString();
		}
		
	}
}

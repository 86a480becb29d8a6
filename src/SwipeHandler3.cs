/*
 * Records the press, and on a release at least 50 pixels higher throws the ball by an impulse and
 * counts it on GameManager. Three seconds later it reports the ball done and destroys it.
 */
using UnityEngine;

// Throws the waiting ball by a swipe up the screen; a few seconds later the ball is done.
public class SwipeHandler3 : MonoBehaviour
{
	public bool _isThrown;

	private float mfpressX;
	private float mfpressY;
	private float mfforceFactor = 0.02f;
	private float mfballTime = 3f;

	void Update ()
	{
		if (_isThrown)
			return;
		if (Input.GetMouseButtonDown (0))
		{
			mfpressX = Input.mousePosition.x;
			mfpressY = Input.mousePosition.y;
		}
		if (Input.GetMouseButtonUp (0) && Input.mousePosition.y - mfpressY > 50)
		{
			_isThrown = true;
			float swipeX = Input.mousePosition.x - mfpressX;
			float swipeY = Input.mousePosition.y - mfpressY;
			// Upward travel drives both height and depth: a swipe of (40, 200) gives an impulse of
			// (0.8, 4, 4).
			GetComponent<Rigidbody> ().AddForce (new Vector3 (swipeX, swipeY, swipeY) * mfforceFactor, ForceMode.Impulse);
			GameManager.instance.NumberOFBalls++;
			Invoke ("BallDone", mfballTime);
		}
	}

	void BallDone ()
	{
		GameManager.instance.NumberOfDestroyedBall++;
		GameManager.instance.NewBallGeneration ();
		GameManager.instance.islevelUP = true;
		Destroy (gameObject);
	}
}

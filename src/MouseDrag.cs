/*
 * Moves the ball's x by the pointer's horizontal travel since the press, scaled from pixels to
 * world units, until SwipeHandler3 marks the ball thrown.
 */
using UnityEngine;

// While the mouse is held, the waiting ball follows the pointer sideways.
public class MouseDrag : MonoBehaviour
{
	public bool _isConstraint;

	private float mfstartX;
	private float mfpressX;
	private float mfballX;
	private float mfpixelToWorld = 0.005f;
	private float mfstandHalfWidth = 0.6f;

	void Start ()
	{
		mfstartX = transform.position.x;
	}

	void Update ()
	{
		if (GetComponent<SwipeHandler3> ()._isThrown)
			return;
		if (Input.GetMouseButtonDown (0))
		{
			mfpressX = Input.mousePosition.x;
			mfballX = transform.position.x;
		}
		else if (Input.GetMouseButton (0))
		{
			Vector3 temp = transform.position;
			// Example: a press at x 500 held at x 700 moves 200 × 0.005 = 1 unit, which the
			// constraint clamps to 0.6 from the start.
			temp.x = mfballX + (Input.mousePosition.x - mfpressX) * mfpixelToWorld;
			if (_isConstraint)
				temp.x = Mathf.Clamp (temp.x, mfstartX - mfstandHalfWidth, mfstartX + mfstandHalfWidth);
			transform.position = temp;
		}
	}
}

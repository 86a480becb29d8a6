/*
 * Pushes a rigidbody back and forth between limits on each physics step. Vertical mode adds up or
 * down impulses and flips godirection above _mfmaxHeight or below -_mfminHeight. Horizontal mode
 * adds a continuous force along x between -_mfminWidth and _mfmaxWidth. Start stores the most
 * recently started instance in the static field.
 */
using UnityEngine;
public enum eMoveType{
	vertical,
	Horizontal
}
public class ObstacleMove : MonoBehaviour {
	public static ObstacleMove instance;

	public bool godirection;

	public float _mfmaxHeight;
	public float _mfminHeight;
	public float _mfmaxWidth;
	public float _mfminWidth;

	public eMoveType emovetype;

	public float _dragValue;

	private Vector3 transformPos;

	/// <summary>
	/// An impulse is added on every physics step, so speed keeps building until drag and a limit
	/// reverse it.
	/// </summary>
	private float mfforcemultiplier = 3.15f;
	private int miforcemultiplier = 100;
	
	void Start () {
		instance = this;
	}

	void FixedUpdate () {
		if (emovetype == eMoveType.vertical) {
			if (godirection == true) {
				GetComponent<Rigidbody>().AddForce (Vector3.up * mfforcemultiplier, ForceMode.Impulse);
			} else {
				GetComponent<Rigidbody>().AddForce (Vector3.down * mfforcemultiplier, ForceMode.Impulse);
			}

			if (GetComponent<Rigidbody>().transform.position.y > _mfmaxHeight) {
				GetComponent<Rigidbody>().drag = _dragValue;
				godirection = false;
			}

			// The lower limit is negated, so with _mfminHeight set to 2 the turn happens below y =
			// -2.
			if (GetComponent<Rigidbody>().transform.position.y < -_mfminHeight) {
				GetComponent<Rigidbody>().drag = _dragValue;
				godirection = true;
			}
		} else if (emovetype == eMoveType.Horizontal) {
			if (godirection == true) {
				GetComponent<Rigidbody>().AddForce (Vector3.right * miforcemultiplier, ForceMode.Force);
			} else {
				GetComponent<Rigidbody>().AddForce (Vector3.left * miforcemultiplier, ForceMode.Force);
			}

			if (GetComponent<Rigidbody>().transform.position.x > _mfmaxWidth) {
				// Horizontal mode sets a fixed drag of 1 instead of using _dragValue.
				GetComponent<Rigidbody>().drag = 1f;
				godirection = false;
			}

			if (GetComponent<Rigidbody>().transform.position.x < -_mfminWidth) {
				GetComponent<Rigidbody>().drag = 1f;
				godirection = true;
			}
		}
	}
}

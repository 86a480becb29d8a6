/*
 * Moves the object every frame around a circle of radius maxHeight. Vertical mode uses the XY
 * plane around the origin. Horizontal mode uses the XZ plane around z = 20, and the untouched
 * coordinate stays as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class MovingPltForm : MonoBehaviour {

	public int _rotationAngle;

	public TypeOFMovement typeOFMovement;

	public float _speedFactor;

	private float maxHeight = 2.3f;
	
	void Start () {
	}

	void Update () {
		if(typeOFMovement == TypeOFMovement.vertical){
			Vector3 temp	=	transform.position;
			// _rotationAngle is a phase offset in radians, and _speedFactor is the angular speed
			// in radians per second.
			temp.y = maxHeight * Mathf.Sin (Time.time*_speedFactor - _rotationAngle);
			temp.x = maxHeight * Mathf.Cos(Time.time*_speedFactor - _rotationAngle);
			transform.position = temp;
		}else if(typeOFMovement == TypeOFMovement.horizontal){
			Vector3 temp	=	transform.position;
			temp.z = 20f + maxHeight * Mathf.Sin (Time.time*_speedFactor - _rotationAngle);
			temp.x =  maxHeight * Mathf.Cos(Time.time*_speedFactor - _rotationAngle);;
			transform.position = temp;
		}
	}
}

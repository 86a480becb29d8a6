/*
 * Turns the object -90 degrees about its local y axis once, at start.
 */
using UnityEngine;

public class GlassRotationScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		transform.Rotate(0f,-90,0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

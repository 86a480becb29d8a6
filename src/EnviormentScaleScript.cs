/*
 * Holds only empty Start and Update methods and changes nothing.
 */
using UnityEngine;

public class EnviormentScaleScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

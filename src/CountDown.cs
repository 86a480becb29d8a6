/*
 * A component whose Start and Update callbacks take no action on the object.
 */
using UnityEngine;

public class CountDown : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

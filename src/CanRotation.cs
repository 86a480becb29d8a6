using UnityEngine;

public class CanRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.GetComponent<Rigidbody>().angularVelocity = new Vector3(50,50,50);
	}
}

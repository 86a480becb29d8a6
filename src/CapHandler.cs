using UnityEngine;

public class CapHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.collider.tag == "Baseplane") {
						Destroy (this.gameObject);
				} else if (collision.gameObject.name == "CanStand") {
						Destroy (this.gameObject);
			}
	}
}

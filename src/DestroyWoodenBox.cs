using UnityEngine;

public class DestroyWoodenBox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision collision){
		
		if(collision.collider.tag == "Baseplane"){
			Destroy(gameObject);
		}
	}
}

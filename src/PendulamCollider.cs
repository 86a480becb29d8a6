/*
 * Makes a support object follow a pendulum on each frame. The object's own name picks the pendulum
 * it copies, and it takes that pendulum's x, y and rotation while keeping its own z.
 */
using UnityEngine;

public class PendulamCollider : MonoBehaviour {
	public GameObject _pendulam;
	public GameObject _pendulamDown;
	

	void Start () {
	}

	void Update () {
		
		// Names are compared exactly, including case, and an object with any other name is not
		// moved.
		if (transform.name == "PendulamSupportup") {
			Vector3 _pos = transform.position;
			_pos.x = _pendulam.transform.position.x;
			_pos.y = _pendulam.transform.position.y;
			transform.position = _pos;
			this.transform.eulerAngles = new Vector3(_pendulam.transform.eulerAngles.x, _pendulam.transform.eulerAngles.y, _pendulam.transform.eulerAngles.z);
		}else if(transform.name == "pendulamSupport"){
			Debug.Log("PendulamSupportup");
			Vector3 _pos = transform.position;
			_pos.x = _pendulamDown.transform.position.x;
			_pos.y = _pendulamDown.transform.position.y;
			transform.position = _pos;
			this.transform.eulerAngles = new Vector3(_pendulamDown.transform.eulerAngles.x, _pendulamDown.transform.eulerAngles.y, _pendulamDown.transform.eulerAngles.z);
		}
	}
}

/*
 * Destroys the object as soon as it has no child transforms left.
 */
using UnityEngine;

public class CFX_AutodestructWhenNoChildren : MonoBehaviour {
	// Update is called once per frame
	void Update () {
		if (transform.childCount == 0)
			GameObject.Destroy(gameObject);
	}
}

/*
 * Spins the object continuously by speed, in degrees per second around each local axis.
 */
using UnityEngine;

public class CFX2_AutoRotate : MonoBehaviour {
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        transform.Rotate(speed * Time.deltaTime);
    }

    public Vector3 speed = new Vector3(0f, 40f, 0f);
}

/*
 * Orbits the object around rotationCenter about world up while rotating is set.
 */
using UnityEngine;

public class CFX_Demo_RotateCamera : MonoBehaviour {
    void Update() {
        if (rotating) {
            transform.RotateAround(rotationCenter.position, Vector3.up, speed * Time.deltaTime);
        }
    }

    public Transform rotationCenter;
    public float speed = 30;
    /// <summary>
    /// Static, so it is shared by all instances.
    /// </summary>
    public static bool rotating = true;
}

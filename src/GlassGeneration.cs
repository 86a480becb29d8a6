/*
 * At start, stores itself in a static field and spawns the first Glass prefab one unit below this
 * object, parented to its first child. It needs both a non-empty Glass array and that child.
 */
using UnityEngine;

public class GlassGeneration : MonoBehaviour {
	public GameObject[] Glass;
	public static GlassGeneration instance;
	// Use this for initialization
	void Start () {
		instance = this;
		Vector3 Obpos = new Vector3(transform.position.x,transform.position.y-1.0f,transform.position.z);
		GameObject Green_Glass = Instantiate(Glass[0],Obpos,Quaternion.identity) as GameObject;
		Green_Glass.transform.SetParent(transform.GetChild(0));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

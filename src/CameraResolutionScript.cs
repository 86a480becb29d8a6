/*
 * At start, measures the screen's width-to-height ratio and, for three ratio bands, sets the
 * camera's field of view and moves the environment or this object. It also loads the level finish
 * screen through a by-name Invoke.
 */
using UnityEngine;

public class CameraResolutionScript : MonoBehaviour {
	public Camera camview;
	public static CameraResolutionScript instance;
	public float Reso;
	public GameObject enviorment;
	// Use this for initialization
	void Start () {
		instance = this;
		float width = Screen.width;
		float height = Screen.height;
        // Portrait screens give values below 1. For example, 1080x1920 gives 0.5625 and takes the
        // 62 degree branch.
        Reso = width / height;
		if ( Reso <=0.76f && Reso>=0.74f) // for ios devices
		{
			Debug.Log("ios device");
			camview.fieldOfView = 45f;
			enviorment.transform.position = new Vector3(enviorment.transform.position.x, 1.51f,enviorment.transform.position.z);
		}
		if (Reso < 0.59f && Reso >= 0.55f)  // for android devices
		{
			Debug.Log("Android device ");
			camview.fieldOfView = 62f;
			transform.position = new Vector3(0f,0f,6.506f);
		}
		// Exactly 0.59 belongs to this block alone. Ratios outside all three bands keep the
		// scene's own camera and positions.
		if (Reso <= 0.63f && Reso >= 0.59f)  // for android devices
		{
			Debug.Log("samsung tab");
			camview.fieldOfView = 51f;
			enviorment.transform.position = new Vector3(enviorment.transform.position.x, 3.75f,enviorment.transform.position.z);
		}
	}
	
	public void CallLevelFinishScreen() {
		// Invoke looks up the method by name, so this string must match ShowLevelFinishScreen
		// exactly.
		Invoke ("ShowLevelFinishScreen", 0f);
	}

	public void ShowLevelFinishScreen() {

		GameObject.Find("ScreenManager").GetComponent<ScreenManager>().LoadScreen("LevelFinishScreen");
	}
	public void Stoptimescal()
	{
		Invoke("Stoptimescal1",2f);
	}

	public void Stoptimescal1()
	{
	}
}

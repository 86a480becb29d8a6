/*
 * Covers the screen with a texture for one second, then destroys its own GameObject. The texture
 * fades each GUI pass, and its 320x480 layout rectangle is scaled to the real screen size.
 */
using UnityEngine;
using System.Collections;

public class FlashScript : MonoBehaviour {
	float widthfactor;
	float heightfactor;
	Rect rect;
	private float GetHitEffect = 0; 
	private int mimultiplier = 5;
	public Texture tex;
	void Start () {
		widthfactor = Screen.width/320.0f;
		heightfactor = Screen.height /480.0f;
		rect.x =rect.y = 0;
		rect.width = 320;
		rect.height =480;
		StartCoroutine(destroythis());
	}
	IEnumerator destroythis(){
		yield return new WaitForSeconds(1);
		Destroy(this.gameObject);
	}
	void OnGUI(){
		// Alpha falls by deltaTime*5/15 on each OnGUI call, so it is still about 0.67 when the
		// object is destroyed after one second.
		GUI.color = new Color(1,1,1,1-GetHitEffect/15f);
		GetHitEffect += Time.deltaTime*mimultiplier;
		GUI.DrawTexture(ResulutionHelper(rect),tex);
	}
	Rect ResulutionHelper(Rect rect){
		return	new Rect(rect.x*widthfactor,rect.y*heightfactor,rect.width*widthfactor,rect.height*heightfactor);	
	}
}

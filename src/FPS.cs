/*
 * Requests 60 frames per second and measures the actual rate over each updateInterval of real
 * time, drawing the value as a label.
 */
using UnityEngine;

public class FPS : MonoBehaviour {

	public float updateInterval = 0.5F;
	public float fps;

	private float 	lastInterval; 
	private int 	frames = 0; 

	void Awake ()
	{
		Application.targetFrameRate =60;
	}

	void  Start (){
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	} 

	void  OnGUI (){
		GUI.Label( new Rect(10, 100, 100, 20),""+fps.ToString("f2"));
	}

	void  Update (){
		++frames;
		float timeNow = Time.realtimeSinceStartup;
		if( timeNow > lastInterval + updateInterval )
		{
			// Frames divided by real elapsed time; for example, 31 frames in 0.52 s gives 59.62.
			fps = frames / (timeNow - lastInterval);
			frames = 0; 
			lastInterval = timeNow;
		}
	}
}

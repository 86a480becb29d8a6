/*
 * Jitters the object's rotation around a saved base rotation. The intensity shrinks by a fixed
 * decay each frame until it reaches zero. The component then restores the rotation captured in
 * Awake and disables itself. DoShake starts a new shake only while the component is disabled, so
 * calls made during a shake are ignored.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {

	public static CameraShake instance;
	
	Quaternion OriginalRot;
	bool Shaking = false;
	
	float ShakeIntensity;
	float ShakeDecay;
	float  rotatin = 0f;

	Quaternion startrotation;
	
	int mimultiplier = 5;
	
	
	void Awake () {

		startrotation = transform.rotation;
		OriginalRot = startrotation;
		Shaking = false;
		
		instance = this;
		ShakeIntensity = 0.1f;
		ShakeDecay = 0.02f;


		Shaking = true;

	}
	
	void Update ()
	{
		if (ShakeIntensity > 0)
		{ 
			// Offsets are added straight to the quaternion components; for example, intensity 0.3
			// at 60 fps moves each component by at most 0.3 * 5 / 60 = 0.025.
			transform.rotation = new Quaternion (OriginalRot.x + Random.Range(-ShakeIntensity,ShakeIntensity)*mimultiplier*Time.deltaTime,
			                                     OriginalRot.y + Random.Range(-ShakeIntensity,ShakeIntensity)*mimultiplier*Time.deltaTime,
			                                     OriginalRot.z + Random.Range(-ShakeIntensity,ShakeIntensity)*mimultiplier*Time.deltaTime,
			                                     OriginalRot.w + Random.Range(-ShakeIntensity,ShakeIntensity)*mimultiplier*Time.deltaTime);
			ShakeIntensity -= ShakeDecay;
		}
		else if(Shaking)
		{
			Shaking = false;
			this.enabled =  false;
			transform.rotation = startrotation;
			
		}
	}
	public void DoShake()
	{

		if (!enabled) 
			enabled = true;
		else
			return;
		OriginalRot = transform.rotation;
		ShakeIntensity = .3f;
		ShakeDecay = 0.01f;
		Shaking = true;
	
	}
}

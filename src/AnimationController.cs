/*
 * Makes the object pulse by growing and shrinking its uniform scale by a fixed step each frame, so
 * the pulse speed depends on the frame rate.
 */
using UnityEngine;

public class AnimationController : MonoBehaviour {

	private float scaleRate = 0.0009f;	
	private float minScale = 0.25f;
	private float maxScale = 0.3f;
	 
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
		Animate ();
	}

	public void ApplyScaleRate()
	{
		transform.localScale += Vector3.one * scaleRate; 
	}

	public void Animate()
	{
		// The step's sign flips only after y has left 0.25 to 0.3, so the scale overshoots by up
		// to one step. For example, at y 0.3005 the rate becomes -0.0009.
		if(transform.localScale.y < minScale)
		{
			scaleRate = Mathf.Abs(scaleRate);	
		}
		else if(transform.localScale.y > maxScale)
		{
			scaleRate = -Mathf.Abs(scaleRate);	
		}

		
		ApplyScaleRate();
			
	}

}

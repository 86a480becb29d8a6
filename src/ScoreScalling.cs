using UnityEngine;

public class ScoreScalling : MonoBehaviour {
	
	/// <summary>
	/// The curve.
	/// </summary>
	public AnimationCurve _Curve;


	/// <summary>
	/// The duration.
	/// </summary>
	public float _Duration = 1.0f;


	/// <summary>
	/// The frame rate dependant.
	/// </summary>
	public bool _FrameRateDependant = false;
	
	/// <summary>
	/// The m animation active.
	/// </summary>
	private bool mAnimationActive = false;


	/// <summary>
	/// The m f time.
	/// </summary>
	private float mfTime;


	/// <summary>
	/// The m i time.
	/// </summary>
	private int miTime;


	/// <summary>
	/// The m f rate.
	/// </summary>
	private float mfRate;

	Vector3 _Startscale = new Vector3(0,0,0);

	/// <summary>
	/// The _scale.
	/// </summary>
	Vector3 _Scale = new Vector3(0,0,0);

	/// <summary>
	/// The _ current scale.
	/// </summary>
	Vector3 _CurrentScale = new Vector3 (0, 0, 0);

	bool _NotFirstAnimation = false;



	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Begins the animation.
	/// </summary>
	public void BeginAnimation()
	{
		if(!_NotFirstAnimation)
		{
			_NotFirstAnimation = true;
			_Startscale = gameObject.transform.localScale;
		}
		mfTime = 0;
		miTime = 0;
		mfRate = 1.0f / _Duration;
		gameObject.transform.localScale = _Startscale;
		_Scale = gameObject.transform.localScale;	
		_CurrentScale = _Scale;
		mAnimationActive = true;
	}

	/// <summary>
	/// Performs the animation.
	/// </summary>
	public void PerformAnimation()
	{
		float fValue = _Curve.Evaluate (mfTime);
		if (fValue >= 1) {
			_CurrentScale.x = _Scale.x*fValue;
			_CurrentScale.y = _Scale.y*fValue ;
			gameObject.transform.localScale = _CurrentScale;
		} 
	}

	// Update is called once per frame
	void Update () {

		if(mAnimationActive)
		{
			if(_FrameRateDependant)
				mfTime += mfRate*Time.deltaTime; 
			else
				mfTime += mfRate*0.02f; 	
			
			miTime = (int)mfTime;
			
			if(mfTime >=  1)
			{
				mfTime = 1; 
				mAnimationActive = false;
			}
			PerformAnimation();
		}
	}
}

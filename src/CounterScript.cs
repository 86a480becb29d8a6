/*
 * Runs a countdown from GameTime while the freeze flag is off, publishing the rounded remaining
 * seconds as text and, at one second or less, disabling the ball's swipe input and freezing
 * itself. The flag starts frozen, so nothing counts until ISTimeFreeze is cleared.
 */
using UnityEngine;
using System.Collections;

public class CounterScript : MonoBehaviour {

	private float mftimer;
	private float mfCountDownNumber;
	private float mfinitialTime;
	public static CounterScript instance;
	private float mfCurrentTime;
	private bool istimeFreeze = true;
	private float mfgameTime = 60;
	public string mftimeleft = "0";
	private bool isActive = true;
	public string TimeLeft{
		get{
			return mftimeleft;
		}
		set{
			mftimeleft = value;
		}
	}
	public bool IsActive{
		get{
			return isActive;
		}
		set{
			isActive = value;
		}
	}
	public float InitialTime{
		get{
			return mfinitialTime;
		}
		set{
			mfinitialTime = value;
		}
	}
	
	public float CountDownNumberSET{
		get{
			return mfCountDownNumber;
		}
		set{
			mfCountDownNumber = value;
		}
	}
	
	public float GameTime{
		get{
			return mfgameTime;
		}
		set{
			mfgameTime = value;
		}
	}
	

	public float Timer{
		get{
			return mftimer;
		}
		set{
			mftimer = value;
		}
	}
	

	
	
	public bool ISTimeFreeze{
		get{
			return istimeFreeze;
		}
		set{
			istimeFreeze = value;
		}
	}
	
	
	// Use this for initialization
	void Start () {
		// The static instance is set in Start, so it is not available to other scripts' Awake.
		instance = this;
		GameEventManager.Pause += Pause;
		GameEventManager.Resume += Resume;
		mfCountDownNumber = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(!istimeFreeze){
			if(mfCountDownNumber>= 0)
			{
				
				mftimer+=Time.deltaTime;
				mfCountDownNumber = mfgameTime-mftimer;
				
				// With GameTime 60, a timer of 59.2 leaves 0.8, which ends the round and shows 0.
				if(mfCountDownNumber <=1){
					
					GameManager.instance._ballClone.GetComponent<SwipeHandler3>().enabled = false;
					mfCountDownNumber = 0;
					
					StartCoroutine(timeAttackGameOver());
					istimeFreeze =true;
				}
				// Mathf.Round rounds halves to even, so 2.5 shows as 2.
				mftimeleft=Mathf.Round(mfCountDownNumber).ToString();
			}
		}
	}
	
	IEnumerator timeAttackGameOver(){
		yield return new WaitForSeconds(2);
	}
	
	void Pause(){
		
	}
	
	void Resume(){
		
	}
	
	void last10SecpopUP(){
		
	}
}

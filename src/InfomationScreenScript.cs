/*
 * Shows the information screen that comes before a level and starts that level. Awake fills three
 * labels and picks Info1 or Info2 from the stored "Levels" value. Delay saves GameManager's coin
 * count to PlayerPrefs "CoinValue" on Awake and on OnEnable. PlayButtonClicked starts levels 20–59
 * when at least 3 coins are held, and it computes the new total from that saved value rather than
 * the live one. The static VideoStatus is cleared on each enable and set by the rewarded-video
 * callback; it decides whether that start costs 3 coins.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;




public class InfomationScreenScript : GUIItemsManager
{

	public Text Line1Txt;
	public Text Line2Txt;
	public Text Line3Txt;
	public Text CoinTxt;
	public Text InfoForWatchVideo;
	public static InfomationScreenScript instance;
	/// <summary>
	/// True after a rewarded video succeeds; while it is set, PlayButtonClicked skips the 3-coin
	/// charge. Awake and each OnEnable clear it.
	/// </summary>
	public static bool  VideoStatus;
	
	public GameObject Info1;
	public GameObject Info2;

	public GameObject StorePage;
	
	private static Dictionary<string, int> al;


	
	void Awake()
	{
		instance = this;
		StorePage = GameManager.instance.ShopPage1;
		StorePage.SetActive (false);
		InfoForWatchVideo.enabled = false;
		VideoStatus = false;
		
		// Each range picks the label digits. Levels 0–19 show 1, 2, 3 and leave the Info panels as
		// they are; 20–39 show 2, 3, 4 with Info1; 40–59 show 3, 4, 5 with Info2. Any value
		// outside 0–59 keeps the labels and panels as the scene set them.
		if (PlayerPrefs.GetInt ("Levels") >= 0 && PlayerPrefs.GetInt ("Levels") <= 19) 
		{
			
			Line1Txt.text = "1";
			Line2Txt.text = "2";
			Line3Txt.text = "3";
		}
		if (PlayerPrefs.GetInt ("Levels") >= 20 && PlayerPrefs.GetInt ("Levels") <= 39) 
		{
			Info1.SetActive (true);
			Info2.SetActive (false);
			Line1Txt.text = "2";
			Line2Txt.text = "3";
			Line3Txt.text = "4";
			
			
		}
		if (PlayerPrefs.GetInt ("Levels") >= 40 && PlayerPrefs.GetInt ("Levels") <= 59) 
		{
			
			Info1.SetActive(false);
			Info2.SetActive (true);
			Line1Txt.text = "3";
			Line2Txt.text = "4";
			Line3Txt.text = "5";

			
			
		}
		Invoke("Delay", 0f);
	}
	
	void OnEnable()
	{
		VideoStatus = false;
		Delay();
	}
	
	public void Delay()
	
	{
		
		// This is a snapshot of the live coin count. PlayButtonClicked and UpdateRecievedStatus
		// base their totals on this saved value, so a saved 10 becomes 7 after a paid start.
		PlayerPrefs.SetInt ("CoinValue", GameManager.instance.CoinValue);
		
	}
	
	// Use this for initialization
	void Start () {

		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads,string.Empty , null);
	}
	
	public void ShopButtonClicked()
	{
		StorePage.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {
		
		CoinTxt.text = "" + GameManager.instance.CoinValue;
		
		
		// GameObject.Find only returns active objects, so Escape leaves this screen only while no
		// active object named StorePage exists.
		if (Input.GetKeyDown(KeyCode.Escape) && GameObject.Find("StorePage")==null)
		{
			
			BackButtonClicked();
		}
		
	}

	public void PlayButtonClicked()
	{



		Debug.Log ("Coin values reduced");
		// This block is the paid path for levels 20–39, and the next block covers 40–59. Neither
		// changes Levels, so at most one of them runs per press.
		if (GameManager.instance.CoinValue >= 3 && PlayerPrefs.GetInt ("Levels") >= 20 && PlayerPrefs.GetInt ("Levels") <= 39) 
		{

			gameObject.SetActive (false);
			
			GameObject.Find ("ScreenManager").GetComponent<ScreenManager>().LoadScreen ("MoveAttackPlayScreen");
			
			ArcadeLevelManager.instance.reassignLevelInList ();
			GameEventManager.TriggerGameStart ();

			GameManager.instance.reInitializeValue ();
			
			GameManager.instance.GameHighScore = PlayerPrefs.GetInt ("_moveattackHighScore");

			
			// The loop uses LevelSelectionManager's shared field i as its counter and leaves it at
			// 60. Only the index equal to Levels is assigned: Levels 25 loads _easyLevellist[25]
			// and shows "level  26".
			for (LevelSelectionManager.instance.i = 0; LevelSelectionManager.instance.i <= 59; LevelSelectionManager.instance.i++) 
			{
				
				
				
				if (LevelSelectionManager.instance.i == PlayerPrefs.GetInt ("Levels")) 
				{
					
					ArcadeLevelManager.instance.AsignLevel (ArcadeLevelManager.instance._easyLevellist 
					                                        [LevelSelectionManager.instance.i]);
					
					ShowLevelNumber.instance.levelnumber.enabled = true;
					
					ShowLevelNumber.instance.levelnumber.text = "level  " + (LevelSelectionManager.instance.i + 1);
					
				}
				
			}
			
			
			// The charge is taken from the saved count, so a saved 10 gives 7. It is skipped after
			// a rewarded video.
			if (!VideoStatus && PlayerPrefs.GetInt ("Levels") >= 20 && PlayerPrefs.GetInt ("Levels") <= 39) 
			{
				GameManager.instance.CoinValue = PlayerPrefs.GetInt ("CoinValue") - 3;
				
				
			} 
			else if (!VideoStatus && PlayerPrefs.GetInt ("Levels") >= 40 && PlayerPrefs.GetInt ("Levels") <= 59)
				
			{
				GameManager.instance.CoinValue = PlayerPrefs.GetInt ("CoinValue") - 3;
				
			}
			
			
			
			
		}
		
		
		if (GameManager.instance.CoinValue >= 3 && PlayerPrefs.GetInt ("Levels") >= 40 && PlayerPrefs.GetInt ("Levels") <= 59) 
		{
			
			gameObject.SetActive (false);
			
			GameObject.Find ("ScreenManager").GetComponent<ScreenManager>().LoadScreen ("MoveAttackPlayScreen");
			
			ArcadeLevelManager.instance.reassignLevelInList ();
			GameEventManager.TriggerGameStart ();
			
			GameManager.instance.reInitializeValue ();
			
			GameManager.instance.GameHighScore = PlayerPrefs.GetInt ("_moveattackHighScore");
			
			
			
			
			for (LevelSelectionManager.instance.i = 0; LevelSelectionManager.instance.i <= 59; LevelSelectionManager.instance.i++) 
			{
				
				
				
				if (LevelSelectionManager.instance.i == PlayerPrefs.GetInt ("Levels")) 
				{
					
					ArcadeLevelManager.instance.AsignLevel (ArcadeLevelManager.instance._easyLevellist 
					                                        [LevelSelectionManager.instance.i]);
					
					ShowLevelNumber.instance.levelnumber.enabled = true;
					
					ShowLevelNumber.instance.levelnumber.text = "level  " + (LevelSelectionManager.instance.i + 1);
					
				}
				
			}
			
			
			if (!VideoStatus && PlayerPrefs.GetInt ("Levels") >= 20 && PlayerPrefs.GetInt ("Levels") <= 39) 
			{
				GameManager.instance.CoinValue = PlayerPrefs.GetInt ("CoinValue") - 3;
				
				
			} 
			else if (!VideoStatus && PlayerPrefs.GetInt ("Levels") >= 40 && PlayerPrefs.GetInt ("Levels") <= 59)
				
			{
				GameManager.instance.CoinValue = PlayerPrefs.GetInt ("CoinValue") - 3;
				
			}
			
			
			
			
		}
		
		
		
		// This runs on every press, whether or not a level started, and DisableInfoForWatchVideo
		// hides the message after 2 seconds.
		InfoForWatchVideo.enabled = true;
		
		Invoke ("DisableInfoForWatchVideo", 2f);
		
		
		
		
		
	}
	
	public void DisableInfoForWatchVideo()
	{
		InfoForWatchVideo.enabled = false;
	}
	
	public void VideoButtonClicked()
	{

		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads,"1" , UpdateRecievedStatus);
		
	}
	
	public void BackButtonClicked()
	{
		gameObject.SetActive(false);
		
		GameObject.Find("ScreenManager").GetComponent<ScreenManager>().LoadScreen("LevelScreen");
		
	}

	public void UpdateRecievedStatus(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		// Only a "true" status for video request "1" grants anything; any other status or id does
		// nothing.
		if (receivedStatus == "true")
		{
			
			switch(reqType) 
			{
			case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
				switch(requestedId) 
				{
				case "1":
					VideoStatus = true;
					
					Debug.Log("Status true passed");
					
					// The reward is 5 on top of the saved count, so a saved 10 gives 15.
					// VideoStatus is set first, so the PlayButtonClicked call below starts the
					// level without the 3-coin charge.
					GameManager.instance.CoinValue = PlayerPrefs.GetInt ("CoinValue") + 5;
					
					Debug.Log ("Coin values incresed");
					
					Invoke("Delay", 0f);
					
					PlayButtonClicked();
					break;
					
					
				}
				
				
				break;
				
			}
			
			
		}
		else
		{
			
			
		}
		
		
	}
}

/*
 * Runs the main menu: it keeps coin counts and a bonus-ready timestamp in PlayerPrefs, and turns
 * named GUI item selections into screen loads, game-mode setup, audio toggles and
 * external-interface requests. It also handles the callbacks from ad and purchase requests. Awake
 * prepares ads and the bonus key, Start sets up the shop page and coin display, and Update handles
 * the back key and the daily-bonus countdown every frame. Coin changes go through
 * GameManager.CoinValue, and Delay1 copies them into PlayerPrefs and both coin labels.
 */
using UnityEngine;

public class MainMenuScrManager : GUIItemsManager
{
	/// <summary>
	/// It stays null until this object's Start runs.
	/// </summary>
	public static MainMenuScrManager instance;

	public GameObject _RemoveAdsBtn;
	public GameObject _HighScoreBtn;
	public GameObject SoundBtn;
	public GameObject SfxBtn;
	public GameObject SettingsBtn;
	public GameObject Ladder;

	public GameObject _TimeDisplay;

	public GameObject DailyBonusButton, TimeButton;
	public string Timer;
	public GUIText CoinTxt;
	public GameObject GetBonusButtonHide;
    public GameObject ShopPage;
    public GameObject PlayButtonHide, SettingButtonHide, LeaderBordButtonHide, WatchVideoButtonHide, GetCointxtHide1, GetCoinTxt2;

	Animation anim;
	float mfmoregamestatPos = 0.27f;
	float mfmoreGameendPos = 0.5f;

	void Awake()
	{
        

		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty);
        // Seeding the key with the current time makes the bonus available at once and lets Update
        // always parse a value; AddHours(0) leaves the time unchanged.
        if (!PlayerPrefs.HasKey("BonusTime"))
        { SetBonusTime(System.DateTime.Now.AddHours(0).ToString()); }
        // Taken from GameManager here so Start can hide it and the PlusButton branch can show it
        // again; any Inspector value is overwritten.
        ShopPage = GameManager.instance.ShopPage;
    }
	void Custom()
	{
        
    }

	void Start()
	{
		instance = this;
      
        ShopPage.SetActive(false);
        
		Ladder.GetComponent<Animation>().Play("Take 001");
		FirstMainMenuNormal();
		MainMenuNormal();
		     
		Init();
        Delay1();
        SettingsBtn.SetActive(true);
        SoundBtn .SetActive(false);
        SfxBtn.SetActive(false);
		_RemoveAdsBtn.SetActive(false);
   
		Custom();
		SoundManager.Instance.PlayBGMusic("MenuTune");
        

	}
    /// <summary>
    /// Writes GameManager's coin count to the CoinValue key, then reads it back into this menu's
    /// label and the shop's label so all three agree; callers change GameManager.instance.CoinValue
    /// first and then call this.
    /// </summary>
    public void Delay1()
    {
        PlayerPrefs.SetInt("CoinValue", GameManager.instance.CoinValue);
        CoinTxt.text = "" + PlayerPrefs.GetInt("CoinValue");
        ShopPageScript._Instance.CoinValueTxt.text = "" + PlayerPrefs.GetInt("CoinValue");
    }
	void FirstMainMenuNormal()
	{
		// GetInt returns 0 for a missing key, so the first-menu analytics event fires only while
		// the flag is unset, after which it is 1.
		if( PlayerPrefs.GetInt("FirstMainMenu") == 0 )
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_FirstMainMenu_Success");

			
			PlayerPrefs.SetInt("FirstMainMenu", 1 );
		}
		
	}
	/// <summary>
	/// The timestamp is stored as DateTime.ToString text and read back with DateTime.Parse, both in
	/// the current culture.
	/// </summary>
	public static void SetBonusTime(string n)
	{

		PlayerPrefs.SetString("BonusTime",n);
	}
	public static string GetBonusTime()
	{
		return (PlayerPrefs.GetString("BonusTime"));
	}

	void Update()
	{
        // GameObject.Find only sees active objects. With the shop hidden, Escape asks the external
        // layer to quit; with an active object named ShopPage, it runs the shop's back handler
        // instead.
        if (Input.GetKeyDown(KeyCode.Escape)&& GameObject.Find("ShopPage") == null) {
		
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit, string.Empty);
		} 
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            ShopPageScript._Instance.BackButtonClicked();

        }
		if (PlayerPrefs.HasKey("BonusTime") ){
				// Before the stored time the bonus is locked and a countdown shows; once it
				// passes, the bonus button is enabled again and the label is cleared.
				if (System.DateTime.Now <= System.DateTime.Parse(GetBonusTime())) 
				{
				System.DateTime _Theirtime = System.DateTime.Parse (GetBonusTime ());
                    // Now minus target is negative, so each part is negated: target 15:00:00 and
                    // now 12:30:15 give -02:29:45, shown as 2:29:45. Parts are not zero-padded, so
                    // 2:05:03 shows as 2:5:3.
                    Timer = (-System.DateTime.Now.Subtract(_Theirtime).Hours) + ":" + (-System.DateTime.Now.Subtract(_Theirtime).Minutes) + ":" + (-System.DateTime.Now.Subtract(_Theirtime).Seconds);
                    _TimeDisplay.GetComponent<GUIText>().text = Timer;
                    DailyBonusButton.GetComponent<GUIItemButton>().enabled = false;
                    TimeButton.GetComponent<GUIItemButton>().enabled = false;
                    GetBonusButtonHide.SetActive(false);
                }
                else
                {
                    DailyBonusButton.GetComponent<GUIItemButton> ().enabled = true;
                    GetBonusButtonHide.SetActive(true);
                    _TimeDisplay.GetComponent<GUIText> ().text = "";
                }
        }	
	}

	
	void MainMenuNormal()
	{
		ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_MainMenu_Success");
	}
	
	public void OnSubScreenSelectedEvent(GUIItem item)
	{
		Debug.Log(item.name+"here");
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
		
		
	}

	public override void OnEntryAnimationCompleted()
	{
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		// Selections are ignored until the manager is Settled and has a screen manager; the item's
		// name picks the branch.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled &&  _screenManager != null )
		{

            if (item.name == "TimeAttack") {
				// Resets the countdown and rebuilds the level list, then loads the play screen,
				// sets mode 0 and fires the game-start event. The time-attack high score is set
				// last, after reInitializeValue.
				CounterScript.instance.enabled = true;
				CounterScript.instance.CountDownNumberSET = 0;
				CounterScript.instance.Timer = 0;
				ArcadeLevelManager.instance.reassignLevelInList();
				_screenManager.LoadScreen ("TimeAttackPlayScreen"); // Loads the Screen to the Left
				GameManager.instance.GameMode(0);
				GameEventManager.TriggerGameStart();
				GameManager.instance.reInitializeValue();
                GameManager.instance.GameHighScore = PlayerPrefs.GetInt("_timeAttachHighScore");
			} 
			else 
				if (item.name == "MoveAttack") {
                // FirstPage is set to 1 before the level screen loads; mode 1 takes its high score
                // from its own key.
                PlayerPrefs.SetInt("FirstPage", 1);
				_screenManager.LoadScreen ("LevelScreen"); // Loads the Screen to the Left
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty);
				GameManager.instance.GameMode(1);
				GameManager.instance.GameHighScore = PlayerPrefs.GetInt ("_moveattackHighScore");
			} 
			else 
				if(item.name == "RemoveAds") {
					// The result arrives in InAppPurchase with id "1"; the click sound plays right
					// after the request is sent, not after the purchase.
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"1",InAppPurchase);
				Debug.Log ("RemoveAds");
					SoundManager.Instance.PlaySFX("sfx-click");
			} 
            else if (item.name == "DailyBonusButton")
            {
                // Claiming hides the button, moves the next bonus three hours ahead, adds 5 coins
                // and saves them; claiming at 12:00 with 20 coins stores 15:00 and shows 25.
                GetBonusButtonHide.SetActive(false);
                SetBonusTime(System.DateTime.Now.AddHours(3).ToString());
                GameManager.instance.CoinValue = GameManager.instance.CoinValue + 5;
                Delay1();
            }
                else if (item.name == "MoreGames")
                {
                    Debug.Log("HighScore");
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, string.Empty);
                    SoundManager.Instance.PlaySFX("sfx-click");
                }
			else if (item.name == "musicOn")
			{
                    SoundManager.Instance.PlaySFX("sfx-click");
					SetMusicMute (false);
			}else if (item.name == "musicOff")
			{
                    SoundManager.Instance.PlaySFX("sfx-click");
					SetMusicMute (true);
			} else if (item.name == "SfxOn")
			{
                    // The SFX toggles also record "ON" or "OFF" under the Sound key, beside the
                    // SFXStatus flag written by SetSFXMute; the click sound is played before
                    // muting.
                    PlayerPrefs.SetString("Sound", "ON");
                    SoundManager.Instance.PlaySFX("sfx-click");
					SetSFXMute (false);
			} else if(item.name == "sfxOff")
			{
                    PlayerPrefs.SetString("Sound", "OFF");
                    SoundManager.Instance.PlaySFX("sfx-click");
					SetSFXMute (true);
				}else if (item.name == "Settings")
			{
                SoundManager.Instance.PlaySFX("sfx-click");
                _screenManager.LoadScreen ("Settings");
			}
            else if (item.name == "WatchVideo")
                {
                // The reward is granted in UpdateRecievedStatus when request id "1" reports
                // success.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, "1", UpdateRecievedStatus);
            }
            else if (item.name == "PlusButton")
            {
                // Opens the shop and hides the menu's own buttons and coin labels; this class does
                // not show them again.
                ShopPage.SetActive(true);
                PlayButtonHide.SetActive(false);
                WatchVideoButtonHide.SetActive(false);
                SettingButtonHide.SetActive(false);
                LeaderBordButtonHide.SetActive(false);
                GetCointxtHide1.SetActive(false);
                GetCoinTxt2.SetActive(false);
            }
        }
	}

  
    public void UpdateRecievedStatus(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
 
        // Only a "true" status for video request "1" pays out. It adds 5 to the stored CoinValue
        // key rather than to GameManager's current value, so stored 20 becomes 25, and Delay1 then
        // saves and shows it.
        if (receivedStatus == "true")
        {
            switch (reqType)
            {
                case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
                    switch (requestedId)
                    {
                        case "1":                            Debug.Log("Status true passed");
                            GameManager.instance.CoinValue = PlayerPrefs.GetInt("CoinValue") + 5;
                            Delay1();
                            break;
                        

                    }
                    break;
            }
        }
    }




	
	public void SetMusicMute(bool pStatus)
	{
		Debug.Log("SetMusicMute "+pStatus);
		// MusicStatus is 1 when muted and 0 when playing; SFXStatus in SetSFXMute follows the same
		// rule.
		if(!pStatus)
		{
            PlayerPrefs.SetInt("MusicStatus", 0);
			SoundManager.Instance.mBGMusicPlayer.SetMute(false);
		}
		else
		{
			PlayerPrefs.SetInt("MusicStatus", 1 );
			SoundManager.Instance.mBGMusicPlayer.SetMute(true);
		}
	}
	
	public void SetSFXMute(bool bstatus)
	{
		if (!bstatus)
		{
            PlayerPrefs.SetInt("SFXStatus", 0);
			SoundManager.Instance.mSoundFXPlayer.SetMute(false);
		}
		
		else
		{
			
			PlayerPrefs.SetInt("SFXStatus", 1 );
			SoundManager.Instance.mSoundFXPlayer.SetMute(true);
			
		}
	}






	void adsRemoveButton()
	{
		// Hides the remove-ads button only when an active object named RemoveAds exists, then sets
		// the MoreGames object's x position to mfmoreGameendPos (0.5).
		if(GameObject.Find ("RemoveAds") != null)
		{
			_RemoveAdsBtn.SetActive(false);
		}
		
		GameObject _HighScore = GameObject.Find ("MoreGames");
		Vector3 Pos = _HighScore.transform.position;
		Pos.x = mfmoreGameendPos;
		_HighScore.transform.position = Pos;
	}



	void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		
		Debug.Log ("InAppPurchase().....Data Received..." + receivedStatus);
		
		// Consumable successes for ids "1" and "2" do nothing. A successful non-consumable id "1"
		// hides the banner and sets RemoveAds to 1, while any non-"true" non-consumable result
		// sets it to 2, whatever the id.
		switch (reqType)
		{
		case eEXTERNAL_REQ_TYPE.InAppConsumable:
			if(receivedStatus == "true")
			{
				switch(requestedId)
				{
				case "1":
					break;
				case "2":
					break;
				}
			}
			break;
		case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
			if(receivedStatus == "true")
			{
				switch(requestedId)
				{
					
				case "1":
					Debug.Log("InAppNonConsumable: Request 1 completed");
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty);
					PlayerPrefs.SetInt("RemoveAds", 1);

					break;
				}
			}
			else
			{
                    PlayerPrefs.SetInt("RemoveAds", 2);
			}
			break;
		default:
			Debug.Log("InAppPurchase()....Invalid received Data");
			break;
		}
	}
}

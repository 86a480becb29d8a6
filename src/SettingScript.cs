/*
 * Runs the settings screen on top of GUIItemsManager. Button selections toggle music and
 * sound-effect muting, request a microphone status change through ExternalInterfaceHandler, open
 * the privacy policy page or return to the main menu. Mute choices are saved to PlayerPrefs and
 * applied to SoundManager at once. The two opt-out buttons are kept in step with the handler's
 * IsMicOn value by polling.
 */
using UnityEngine;

public class SettingScript : GUIItemsManager {

    public GameObject _OptOutOn;

    public GameObject _OptOutoff;

    // Use this for initialization
    void Start () {
		Init();
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty, null);
		// Checks the mic state at once and then every 0.5 seconds, so the opt-out buttons follow
		// IsMicOn even when it changes without MicCallback being called.
		InvokeRepeating("SetMicButtonStatus", 0.0f, 0.5f);
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp(KeyCode.Escape))
		{
			_screenManager.LoadScreen("MainMenuScreen");
		}
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		// Selections are ignored until the manager reports Settled and a screen manager exists.
		// Item names are compared exactly, including case, so SfxOn and sfxOff must match the
		// button names as written.
		if (this.meState ==eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager !=null )
		{

			if(item.name == "musicOn")
			{
				SetMusicMute(false);
			}
			else if(item.name == "musicOff")
			{
				SetMusicMute(true);
			}

			else if(item.name == "SfxOn")
			{
				SetSFXMute(false);
			}
			else if(item.name == "sfxOff")
			{
				SetSFXMute(true);
			}
			else  if(item.name == "OptOutOn")
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus,"1",MicCallback);
			}
			else  if(item.name == "OptOutOff")
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus,"0",MicCallback);
			}
			else if(item.name == "PrivacyPolicy")
			{
				Application.OpenURL("http://games.example/privacy-policy/");
			}
			else if(item.name == "Home")
			{
				_screenManager.LoadScreen("MainMenuScreen");
			}
		}
	}


	public void SetMusicMute(bool pStatus)
	{
		Debug.Log("SetMusicMute "+pStatus);
		if(pStatus == false)
		{
			// A stored 0 means music plays and 1 means muted; SFXStatus below uses the same
			// encoding.
			PlayerPrefs.SetInt("MusicStatus",0);


				SoundManager.Instance.mBGMusicPlayer.SetMute(false);

		}
		else
		{
			PlayerPrefs.SetInt("MusicStatus",1);

				SoundManager.Instance.mBGMusicPlayer.SetMute(true);

		}
	}

	public void SetSFXMute(bool bstatus)
	{

		if(bstatus== false)
		{
			PlayerPrefs.SetInt("SFXStatus",0);


				SoundManager.Instance.mSoundFXPlayer.SetMute(false);

		}
		else
		{
			PlayerPrefs.SetInt("SFXStatus",1);

				SoundManager.Instance.mSoundFXPlayer.SetMute(true);
		}
	}
	private void MicCallback(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
	{
		// Ignores the callback arguments and just re-reads IsMicOn.
		SetMicButtonStatus();
	}

	private void SetMicButtonStatus()
	{
		bool bIsMicOn = ExternalInterfaceHandler.Instance.IsMicOn;

		// While the mic is on, the button for turning it off is shown and the other is hidden;
		// while it is off, the reverse.
		if(bIsMicOn)
		{
            _OptOutoff.gameObject.SetActive(true);
            _OptOutOn.gameObject.SetActive(false);
		}
		else
		{
            _OptOutoff.gameObject.SetActive(false);
            _OptOutOn.gameObject.SetActive(true);
		}

	}
}

/*
 * Manages the in-game screen: Awake shows the top banner and turns background full-screen ads off,
 * and Start registers the static instance, initializes and plays the game music. Pausing, by the
 * Escape key or the "pause" item, shows a full-screen ad and the top banner and stops swipe input
 * on the current ball. It then loads PauseScreen, fires the pause event and removes any tutorial
 * object.
 */
using UnityEngine;

public class ObjectiveScrmanager : GUIItemsManager
{
	public static ObjectiveScrmanager instance;
	public GameObject PauseButton;
	void Awake()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
	}
	 
	void Start()
	{
		instance = this;
		Init();
		SoundManager.Instance.PlayBGMusic("GameTune");
	
	}
	 
	void Update()
	{
		// Escape is ignored while GameManager.VideoPageStatus is set; unlike the pause item, it
		// plays a click sound and leaves the level number shown.
		if (Input.GetKeyDown(KeyCode.Escape) && !GameManager.VideoPageStatus) 
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "2");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);
			if (GameManager.instance._ballClone != null) 
			{
				GameManager.instance._ballClone.GetComponent<SwipeHandler3> ().enabled = false;
				Debug.Log ("ControlStop");
			}
			SoundManager.Instance.PlaySFX("sfx-click");
			_screenManager.LoadScreen ("PauseScreen");
			GameEventManager.TriggerGamePause ();
			if (GameManager.instance._tutorialClone != null) 
			{
				Destroy (GameManager.instance._tutorialClone);
			}
		}
		// This class only ever deactivates the pause button, so it stays hidden once the video
		// page flag has been seen.
		if (GameManager.VideoPageStatus) 
		{
			PauseButton.SetActive (false);
		}

	}
	public void OnSubScreenSelectedEvent(GUIItem item)
	{
		Debug.Log(item.name+"here");
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled &&  _screenManager != null )
		{ 
			if(item.name=="Play"){    			
			}

			else
				if(item.name=="pause")
			{
				ShowLevelNumber.instance.levelnumber.enabled=false;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "2");
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);
				if(GameManager.instance._ballClone != null)
				{	
					GameManager.instance._ballClone.GetComponent<SwipeHandler3>().enabled = false;
					
				}
				_screenManager.LoadScreen("PauseScreen");
				GameEventManager.TriggerGamePause();
				if(GameManager.instance._tutorialClone != null)
				{
					Destroy(GameManager.instance._tutorialClone);
				}
			}				
		}
	}
}

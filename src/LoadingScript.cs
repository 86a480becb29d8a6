/*
 * Initializes the external SDK and hides banner ads on startup, then picks the background
 * full-screen ad mode from a first-launch flag and logs launch analytics. After 3 seconds it
 * initializes and signs in, and the sign-in callback loads scene index 1.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InitExternalSDK,string.Empty , null);
		
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty , null);
	

		
		// An absent key reads as 0, so only the first run deactivates background ads and logs the
		// first-launch event. The flag is then set to 1.
		if(PlayerPrefs.GetInt ("FirstGameLaunch") == 0)
		{
			
			ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_FirstGameLaunch_Success",null);
			Invoke("LoadGamePlay",3f);
			
			
			PlayerPrefs.SetInt ("FirstGameLaunch", 1);
		}
		else
		{
			ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
			Invoke("LoadGamePlay",3f);
			
			
		}
		
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_GameLaunch_Success",null);
		
		Application.targetFrameRate = 60;
	}
	
	private void LoadGamePlay()
	{
		
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize, string.Empty, null);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignIn, string.Empty, SignInCallBack);
		
	}
	
	
	private void SignInCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		// Loads scene 1 whatever status sign-in returns.
		Application.LoadLevel(1);
		
		
	}
}

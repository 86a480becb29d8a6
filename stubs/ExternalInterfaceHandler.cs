// Stand-in for the phone's platform services plug-in (ads, billing, sign-in, analytics, leaderboard, rating, mic opt-out).
using UnityEngine;

public enum eEXTERNAL_REQ_TYPE
{
	InitExternalSDK,
	Initialize,
	SignIn,
	GoogleAnalyticsEvent,
	Show_Banner_Top_Ads,
	Show_Banner_Bottom_Ads,
	Hide_Banner_Ads,
	Show_FullScreen_Ads,
	Show_Video_Ads,
	InAppConsumable,
	InAppNonConsumable,
	RateApplication,
	Send_Score,
	Show_Score,
	MicStatus,
	ApplicationQuit
}

public enum eEXTERNAL_BackGround_FullAds{Activate,Deactivate}

// Each request is written out as one line; the few that answer do so at once through the callback.
public class ExternalInterfaceHandler
{
	public delegate void ReceivedCallBack (eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus);

	public static readonly ExternalInterfaceHandler Instance = new ExternalInterfaceHandler ();

	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds;
	public bool IsMicOn { get; private set; }

	public void SendRequest (eEXTERNAL_REQ_TYPE reqType, string requestedId = "", ReceivedCallBack callBack = null)
	{
		Debug.Log ("[platform] " + reqType + " " + requestedId);
		string status = null;
		switch (reqType)
		{
		case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
			status = "true";	// the video plays to its end
			break;
		case eEXTERNAL_REQ_TYPE.InAppConsumable:
		case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
			status = "false";	// never paid
			break;
		case eEXTERNAL_REQ_TYPE.SignIn:
			status = "false";	// not signed in
			break;
		case eEXTERNAL_REQ_TYPE.MicStatus:
			IsMicOn = requestedId == "1";	// "1" turns the opt-out on, "0" off
			status = "true";
			break;
		case eEXTERNAL_REQ_TYPE.ApplicationQuit:
			Application.Quit ();
			break;
		}
		if (status != null && callBack != null)
			callBack (reqType, requestedId, status);
	}
}

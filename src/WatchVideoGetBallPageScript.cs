using UnityEngine;

// The first out-of-balls page: its video gives one more ball, its close ends the game.
public class WatchVideoGetBallPageScript : MonoBehaviour
{
	public static bool extraBallStatus;

	public void VideoButtonClicked ()
	{
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Show_Video_Ads, "1", UpdateRecievedStatus);
	}

	public void UpdateRecievedStatus (eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		if (receivedStatus == "true")
		{
			extraBallStatus = true;
			GameManager.VideoPageStatus = false;
			gameObject.SetActive (false);
			GameManager.instance.lastBallGeneration ();
		}
	}

	public void CloseButtonClicked ()
	{
		gameObject.SetActive (false);
		GameManager.VideoPageStatus = false;
		GameManager.instance.LevelCompleteDecalaration ();
	}
}

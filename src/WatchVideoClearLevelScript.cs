/*
 * A successful video reply hides the page and loads LevelFinishScreen on the scene's
 * ScreenManager. Closing the page hides it and has GameManager declare the level complete.
 */
using UnityEngine;

// The second out-of-balls page: its video finishes the level, its close ends the game.
public class WatchVideoClearLevelScript : MonoBehaviour
{
	public static bool WatchVideo2Status;

	public void VideoButtonClicked ()
	{
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Show_Video_Ads, "1", UpdateRecievedStatus);
	}

	public void UpdateRecievedStatus (eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		// Only the exact status "true" counts; any other reply leaves the page open.
		if (receivedStatus == "true")
		{
			WatchVideo2Status = true;
			GameManager.VideoPageStatus = false;
			gameObject.SetActive (false);
			GameObject.Find ("ScreenManager").GetComponent<ScreenManager> ().LoadScreen ("LevelFinishScreen");
		}
	}

	public void CloseButtonClicked ()
	{
		gameObject.SetActive (false);
		GameManager.VideoPageStatus = false;
		GameManager.instance.LevelCompleteDecalaration ();
	}
}

using UnityEngine;

public class PopUpItemManager : GUIItemsManager
{
	// Use this for initialization
	void Start ()
    {
        Init();
	}


    /// <summary>
    /// This function will be called after the screen completes the out going animation(for auto close active screen)
    /// when the pop up is closed using sendRequest eREQ_TYPE.Hide_PopUp to pop up manager from any where(for user interaction)
    /// or by calling screenManager.closeScreenManager() from this script for pop up close.
    /// </summary>
    public override void OnEntryAnimationCompleted()//Interface Item manager class override function
    {
        _screenManager.closeScreenManager();
    }

}

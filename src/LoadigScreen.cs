/*
 * Initializes the items manager, then immediately loads the main menu screen.
 */
using UnityEngine;

public class LoadigScreen : GUIItemsManager
{

	// Use this for initialization
	void Start ()
	{
		Init();
		_screenManager.LoadScreen ("MainMenuScreen");
	}

	public override void OnEntryAnimationCompleted()
	{

	}
	
}

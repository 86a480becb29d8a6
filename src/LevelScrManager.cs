/*
 * Handles the level-select screen. Once the manager is Settled and has a screen manager, "Back"
 * loads the main menu, "Level0" loads the objective page and "Level1" only logs.
 */
using UnityEngine;

public class LevelScrManager : GUIItemsManager
{
	void Start()
	{
		Init();
	}
	
	void Update()
	{
		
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
			if(item.name=="Back")
			{
				_screenManager.LoadScreen ("MainMenuScreen");
			}
			else
				if(item.name=="Level0"){
				Debug.Log ("Level0");
				_screenManager.LoadScreen("ObjectivePage");
			}
			else
				if(item.name=="Level1"){
				Debug.Log ("Level1");
			}
			
			
			
		}
	}
}

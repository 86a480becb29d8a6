/*
 * Scroll menu that opens level screens. Start sets up scrolling, then finds the ScreenManager
 * object by name and keeps it. A selection acts only when the inherited state is Settled and the
 * inherited _screenManager is set: it closes that manager and then asks the found object's
 * ScreenManager to load a screen.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//  this is an implementation of item management, i.e., what happens when an item is selected
public class Scrolling : ScrollAndPaging
{
     /// <summary>
     /// Found by name in Start and reused for every selection. It stays null before Start runs, and
     /// also when the scene has no object named ScreenManager.
     /// </summary>
     GameObject _screenManagerObj;
     private void Awake()
     {
     }
     private void Start()
     {
		InitScroll ();
        _screenManagerObj=GameObject.Find("ScreenManager");
     }

     public void OnSubScreenSelectedEvent(GUIItem item)
     {
          // Logs the item name on every call, whatever the scroll state.
          Debug.Log(item.name+"here");

          if (meState != eGUI_ITEMS_MANAGER_STATE.Settled) return;
     }

     public override void OnSelectedEvent(GUIItem item)
     {

          // Selections are ignored unless the inherited state is Settled and the inherited
          // _screenManager is set.
          if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager!=null)
          {
               
               // Items LevelArea1 through LevelArea6 each close the screen manager first and then
               // load their own LevelArea screen. Any other item name matches no branch, so nothing
               // happens.
               if(item.name=="LevelArea1")
               {
                    Debug.Log("LevelArea1");
                   _screenManager.closeScreenManager();
                   _screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea1");
               }
               
               else if(item.name=="LevelArea2")
               {
                   Debug.Log("LevelArea2");
                   _screenManager.closeScreenManager();
                   _screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea2");
                   
               }
               else if(item.name=="LevelArea3")
               {
                   Debug.Log("LevelArea3");
                   _screenManager.closeScreenManager();
                   _screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea3");
                   
               }
               else if(item.name=="LevelArea4")
               {
                   Debug.Log("LevelArea4");
                   _screenManager.closeScreenManager();
                   _screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea4");
                   
               }
               
               else if(item.name=="LevelArea5")
               {
                   Debug.Log("LevelArea5");
                   _screenManager.closeScreenManager();
                   _screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea5");
                   
               }
               else if(item.name=="LevelArea6")
               {
                   Debug.Log("LevelArea6");
                   _screenManager.closeScreenManager();
                   _screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea6");
                   
               }
          }
     }
}

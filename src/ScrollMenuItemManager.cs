/*
 * Scroll menu that, once set up at start by the inherited InitScroll, opens the same fixed web
 * page whichever item is selected.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//  this is an implementation of item management, i.e., what happens when an item is selected
public class ScrollMenuItemManager : ScrollAndPaging
{
     private void Start()
     {
          InitScroll();
     }

     public override void OnSelectedEvent(GUIItem item)
     {
          Application.OpenURL("http://www.google.com");
     }
}

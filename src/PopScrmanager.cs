/*
 * Initialises the GUI items manager base in Start, and only logs sub-screen selections by name.
 */
using UnityEngine;

public class PopScrManager : GUIItemsManager
{
    void Start()
    {
        Init();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnSubScreenSelectedEvent(GUIItem item)
    {
        Debug.Log(item.name + "here");
        if (meState != eGUI_ITEMS_MANAGER_STATE.Settled) return;
    }
}

using UnityEngine;

// The button form of a GUIItem.
public class GUIItemButton : GUIItem
{
}

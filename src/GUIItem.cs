using UnityEngine;

// A selectable item of a screen: a click on it, while enabled, goes to the nearest screen above it.
public class GUIItem : MonoBehaviour
{
	protected void OnMouseUpAsButton ()
	{
		GUIItemsManager manager = GetComponentInParent<GUIItemsManager> ();
		if (enabled && manager != null)
			manager.OnSelectedEvent (this);
	}
}

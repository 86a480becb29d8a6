using UnityEngine;
using System.Collections;

public enum eGUI_ITEMS_MANAGER_STATE{Entry,Settled}

// Base of every screen: finds the screen manager holding it and settles after its entry.
public class GUIItemsManager : MonoBehaviour
{
	public ScreenManager _screenManager;
	public eGUI_ITEMS_MANAGER_STATE meState;

	private float mfentryTime = 0.25f;

	public void Init ()
	{
		_screenManager = GetComponentInParent<ScreenManager> ();
		StartCoroutine (Entry ());
	}

	// Counted in unscaled time, since screens also open while the game is paused.
	IEnumerator Entry ()
	{
		float endTime = Time.realtimeSinceStartup + mfentryTime;
		while (Time.realtimeSinceStartup < endTime)
			yield return null;
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
		OnEntryAnimationCompleted ();
	}

	public virtual void OnSelectedEvent (GUIItem item)
	{
	}

	public virtual void OnEntryAnimationCompleted ()
	{
	}
}

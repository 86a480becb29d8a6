using UnityEngine;

// Shows one screen at a time under itself, made from the screen prefab of the name asked for.
public class ScreenManager : MonoBehaviour
{
	public string defaultScreen;
	public GameObject[] _screens;

	private GameObject mCurrentScreen;

	void Start ()
	{
		LoadScreen (defaultScreen);
	}

	public void LoadScreen (string screenName)
	{
		if (mCurrentScreen != null)
			Destroy (mCurrentScreen);
		foreach (GameObject screen in _screens)
		{
			if (screen.name == screenName)
			{
				mCurrentScreen = Instantiate (screen, transform) as GameObject;
				mCurrentScreen.name = screenName;
			}
		}
	}

	public void closeScreenManager ()
	{
		Destroy (gameObject);
	}
}

/*
 * Draws an IMGUI menu chosen by currentUIState: three buttons on pause, a label on game over, one
 * button on level-up, and nothing otherwise. Other code switches screens through the static
 * instance and SetStateUI. Pause and resume handlers are subscribed only when a game starts,
 * because GameEventManager clears those events before raising GameStart.
 */
using UnityEngine;


public class GUIManager : MonoBehaviour {

	public enum GuiState
	{

		HomeScreen,
		PauseScreen,
		GameOverScreen,
		PlayScreen,
		LevelupScreen

	}

	public static GUIManager instance;
	public GuiState currentUIState;

	int sizeX= 170;
	int sizeY = 130;

	void Awake()
	{
		instance =  this;
	}

	void Start()
	{
		GameEventManager.GameStart += GameStart;
		GameEventManager.GameOver += GameOver;
	}


	void OnGUI()
	{

		switch (currentUIState) 
		{

			case GuiState.HomeScreen:

			break;

			case GuiState.PauseScreen:

				if(GUILayout.Button("Resume",GUILayout.Width(sizeX),GUILayout.Height(sizeY)))
				{
				}


				if(GUILayout.Button("Retry",GUILayout.Width(sizeX),GUILayout.Height(sizeY)))
				{
				}

				if(GUILayout.Button("Home",GUILayout.Width(sizeX),GUILayout.Height(sizeY)))
				{
				}
			break;


			case GuiState.PlayScreen:
	
			break;

			case GuiState.GameOverScreen:

			// The rectangle's top-left corner sits at screen center, so the text appears right of
			// and below the center.
			GUI.Label(new Rect(Screen.width/2,Screen.height/2,100,100),"GameOver");

			break;

			case GuiState.LevelupScreen:
			
			if(GUILayout.Button("NextLevel",GUILayout.Width(sizeX),GUILayout.Height(sizeY)))
			{

			}
			
			break;

		}

	}


	public void SetStateUI(GuiState guiState)
	{
		currentUIState = guiState;
	}


	void GameStart() 
	{
		GameEventManager.Pause += Pause;
		GameEventManager.Resume += Resume;
	}
	
	void GameOver() {
	}
	void Pause() {}
	void Resume() {}


	public static void SetValues()
	{

	}

	public static void DisplayValues()
	{

	}
	
}

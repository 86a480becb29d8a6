/*
 * A static hub through which scripts raise game-wide events; each trigger method invokes its event
 * only when it has subscribers. It also exposes two shared object lists that callers can read and
 * modify directly.
 */
using UnityEngine;
using System.Collections.Generic;


public class GameEventManager : MonoBehaviour 
{
	public delegate void GameEvent();
	public static event GameEvent GameStart, GameOver, Resume, Pause, ObjectDestroy, extraCansDestroy;

	private static List<GameObject> activeObject = new List<GameObject>();
	private static List<GameObject> levelClone = new List<GameObject>();
	
	public static List<GameObject> ActiveObjectList{
		get{ 
			return activeObject; 
		}
	}
	
	public static List<GameObject> ActiveLevel{
		get{ 
			return levelClone; 
		}
	}
	
	public static void TriggerGameStart() 
	{
		if (GameStart != null) 
		{
			// This runs only when GameStart has listeners: Pause and Resume handlers are dropped
			// before each game start, so listeners must re-subscribe from their GameStart handler.
			Pause = null;
			Resume = null;
			GameStart();
		}
	}
	
	public static void TriggerGameOver() 
	{
		if (GameOver != null) {
			GameOver();	
		}
	}
	
	public static void TriggerGamePause() 
	{
		if (Pause != null) 
		{
			Pause();
		}
	}
		
	public static void TriggerGameResume() 
	{
		if (Resume != null) 
		{
			Resume();
		}
	}
	
	public static void GameObjectDestroy()
	{
		if(ObjectDestroy != null)
		{
			ObjectDestroy();
		}
	}

	public static void ExtraCansDestroy()
	{
		if(extraCansDestroy != null)
		{
			extraCansDestroy();
		}
	}
}

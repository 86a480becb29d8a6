/*
 * Runs the level-select screen, whose transform slides between three pages at x = 0, -1 and -2;
 * horizontal swipes or the arrow buttons move it. Tapping a level button stores its index in
 * PlayerPrefs "Levels" and, if that level is unlocked, calls CallLevel. Levels 0–19 start at once
 * through the arcade and game managers. Levels 20–59 instead open GameManager's information page,
 * whose script checks coins and starts the level. The public field i serves as the loop counter
 * both here and in the information screen.
 */
using UnityEngine;


public class LevelSelectionManager : GUIItemsManager
{
	LevelManager2 levelManager2;
		
		/// <summary>
		/// Assigned in Start rather than Awake, after Init has run.
		/// </summary>
		public static LevelSelectionManager instance = null;
		public GameObject levelScreen;
		
		

		
		/// <summary>
		/// Shared loop counter. After CallLevel or the information screen's start loop finishes, it
		/// is left at 60.
		/// </summary>
		public int i;
		
		private Vector2 firstPressPos;
		private Vector2 secondPressPos;
		private Vector2 currentSwipe;
		
		void Start ()
		{
				Init ();
		instance = this;
		
		
		levelManager2 = GameObject.Find("GameManager").GetComponent<LevelManager2>();

		// The level label stays hidden on this screen; CallLevel and the information screen turn
		// it back on when a level starts.
		ShowLevelNumber.instance.levelnumber.enabled = false;

				
		}


		void Update ()
		{

		// Escape does the same as the Home button: it pauses, resets the tutorial wait, raises the
		// destroy event and returns to the main menu.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GameManager.instance.isPause = true;

			
			GameManager.instance.TutorialWaitTime = 0;
			
			
			GameEventManager.GameObjectDestroy();
			
			_screenManager.LoadScreen("MainMenuScreen");
		}

	
	Swipe ();
	


				
		}
		
		
		
	/// <summary>
	/// Compares the press and release positions of the primary mouse button, so every tap also
	/// passes through here. Only the horizontal delta matters, and a move of more than 50 pixels
	/// left or right shifts one page. For example, a press at x 300 and a release at 220 gives -80
	/// and pages from 0 to -1. A delta between -50 and 50 does nothing.
	/// </summary>
	public void Swipe()
	{
		
		
		if (Input.GetMouseButtonDown(0))
			
		{
			firstPressPos= new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
		}
		
		if (Input.GetMouseButtonUp(0) )
		{
			
			secondPressPos =new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
			currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			// SWIPE LEFT DETECTION
			
			if (currentSwipe.x < -50)
			{
				
				// The exact float checks only match positions this class sets itself. On the last
				// page (-2), a left swipe has no effect.
				if(transform.position.x == 0)
				{
					transform.position = new Vector3(-1f,0f,0f);
				}
				
				
				else if(transform.position.x == -1)
				{
					
					transform.position = new Vector3(-2f,0f,0f);
					
					
				}
				
				
				
				
			}
			
			// SWIPE RIGHT DETECTION
			if (currentSwipe.x > 50)
			{
				
				// Mirror of the left case; at x 0, a right swipe has no effect.
				if(transform.position.x == -1)
				{
					transform.position = new Vector3(0f,0f,0f);
				}
				
				
				
				
				else if(transform.position.x == -2)
				{
					
					transform.position = new Vector3(-1f,0f,0f);
					
					
				}
				
				
				
				
			}
			
			
		}
		
		
	}
	
	/// <summary>
	/// Reads the level back from PlayerPrefs instead of taking a parameter, so callers must store
	/// "Levels" first, as every level button does.
	/// </summary>
	public void CallLevel()
	{
		
		// Levels 20–59 defer to the information page, which checks coins before it starts them;
		// nothing here starts those levels.
		if (PlayerPrefs.GetInt("Levels") >= 20 && PlayerPrefs.GetInt("Levels") <= 59)
		{
			_screenManager.LoadScreen("EmptyPrefab");
			

			// The page is activated after EmptyPrefab loads. The information screen's OnEnable
			// then saves the coin count and clears VideoStatus before any play press.
			GameManager.instance.Informationpage.SetActive(true);
			
			
			
			
			
		}
		else
		{
			// Direct start for levels outside 20–59. The order matches the information screen's:
			// load the screen, rebuild the level list, trigger game start, reset values, then read
			// the saved high score.
			_screenManager.LoadScreen("MoveAttackPlayScreen");

			
			ArcadeLevelManager.instance.reassignLevelInList();
			
			GameEventManager.TriggerGameStart ();

			
			GameManager.instance.reInitializeValue ();
			GameManager.instance.GameHighScore = PlayerPrefs.GetInt ("_moveattackHighScore");
			
			
			
			// Scans 0–59 for the stored level: Levels 7 assigns _easyLevellist[7] and labels it
			// "level  8". A stored value outside 0–59 assigns nothing.
			for (i = 0; i <= 59; i++) 
			{
				
				if (i == PlayerPrefs.GetInt ("Levels")) 
				{
					
					ArcadeLevelManager.instance.AsignLevel (ArcadeLevelManager.instance._easyLevellist 
					                                        [i]);
					
					ShowLevelNumber.instance.levelnumber.enabled = true;
					
					ShowLevelNumber.instance.levelnumber.text = "level  " + (i + 1);
					
				}
				
			}
		}
		
	}
	
	
      /// <summary>
      /// Dispatches on the clicked item's name. Input is ignored until the manager is Settled and
      /// has a screen manager.
      /// </summary>
      public override void OnSelectedEvent (GUIItem item)
		{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
			{
				if (item.name == "Home") 
				{
					
					
					GameManager.instance.isPause = true;
					
					GameManager.instance.TutorialWaitTime = 0;
					
					
					
					
					GameEventManager.GameObjectDestroy ();
					
					_screenManager.LoadScreen ("MainMenuScreen");
					
				}	
				
				// Each arrow button jumps straight to a page position and sets a per-page
				// PlayerPrefs flag to 1. RightButtonPage2 and LeftButtonPage3 do the same for
				// moves between pages two and three.
				if (item.name == "RightButton") 
				{
				
				transform.position = new Vector3(-1f,0f,0f);
				PlayerPrefs.SetInt ("SecondPage", 1);
					
					
				}	
				
				if (item.name == "LeftButton") 
				{
				transform.position = new Vector3(0f,0f,0f);
				PlayerPrefs.SetInt ("FirstPage", 1);

					
				}	
				
				if (item.name == "RightButtonPage2") 
				{
				transform.position = new Vector3(-2f,0f,0f);
				
				PlayerPrefs.SetInt ("thirdPage", 1);

					
				}
				
				if (item.name == "LeftButtonPage3") 
				{
				transform.position = new Vector3(-1f,0f,0f);
				PlayerPrefs.SetInt ("SecondPage", 1);

					
				}
				// Level 0 has no unlock check, so it always starts.
				if (item.name == "Level0") 
				{
					PlayerPrefs.SetInt ("Levels", 0);
					
					CallLevel ();
					
				}
				// Each level button writes Levels before it checks its own unlock flag, so tapping
				// a locked level still changes the stored level without starting anything. A
				// missing flag reads as 0 and counts as locked.
				if (item.name == "Level1") 
				{
					PlayerPrefs.SetInt ("Levels", 1);
					
					
					if (PlayerPrefs.GetInt("Level1Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level2") 
				{
					PlayerPrefs.SetInt ("Levels", 2);
					
					if (PlayerPrefs.GetInt("Level2Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level3") 
				{
					PlayerPrefs.SetInt ("Levels", 3);

					if (PlayerPrefs.GetInt("Level3Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level4") 
				{
					PlayerPrefs.SetInt ("Levels", 4);

					if (PlayerPrefs.GetInt("Level4Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level5") 
				{
					PlayerPrefs.SetInt ("Levels", 5);
					if (PlayerPrefs.GetInt("Level5Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level6") 
				{
					PlayerPrefs.SetInt ("Levels", 6);
					if (PlayerPrefs.GetInt("Level6Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level7") 
				{
					PlayerPrefs.SetInt ("Levels", 7);
					if (PlayerPrefs.GetInt("Level7Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level8") 
				{
					PlayerPrefs.SetInt ("Levels", 8);
					
					if (PlayerPrefs.GetInt("Level8Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level9") 
				{
					PlayerPrefs.SetInt ("Levels", 9);
					if (PlayerPrefs.GetInt("Level9Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level10") 
				{
					PlayerPrefs.SetInt ("Levels", 10);
					if (PlayerPrefs.GetInt("Level10Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level11") 
				{
					PlayerPrefs.SetInt ("Levels", 11);
					if (PlayerPrefs.GetInt("Level11Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level12") 
				{
					PlayerPrefs.SetInt ("Levels", 12);
					
					if (PlayerPrefs.GetInt("Level12Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level13") 
				{
					PlayerPrefs.SetInt ("Levels", 13);
					if (PlayerPrefs.GetInt("Level13Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level14") 
				{
					PlayerPrefs.SetInt ("Levels", 14);
					if (PlayerPrefs.GetInt("Level14Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level15") 
				{
					PlayerPrefs.SetInt ("Levels", 15);
					if (PlayerPrefs.GetInt("Level15Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level16") 
				{
					PlayerPrefs.SetInt ("Levels", 16);
					if (PlayerPrefs.GetInt("Level16Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level17") 
				{
					PlayerPrefs.SetInt ("Levels", 17);
					if (PlayerPrefs.GetInt("Level17Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level18") 
				{
					PlayerPrefs.SetInt ("Levels", 18);
					if (PlayerPrefs.GetInt("Level18Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level19") 
				{
					PlayerPrefs.SetInt ("Levels", 19);
					if (PlayerPrefs.GetInt("Level19Unlock") == 1)
					{
						CallLevel ();
					}
				}
				// From 20 on, CallLevel routes to the information page, where a start costs 3
				// coins unless a rewarded video was just watched.
				if (item.name == "Level20") 
				{
					PlayerPrefs.SetInt ("Levels", 20);
					if (PlayerPrefs.GetInt("Level20Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level21") 
				{
					PlayerPrefs.SetInt ("Levels", 21);
					
					if (PlayerPrefs.GetInt("Level21Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level22") 
				{
					PlayerPrefs.SetInt ("Levels", 22);
					if (PlayerPrefs.GetInt("Level22Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level23") 
				{
					PlayerPrefs.SetInt ("Levels", 23);
					if (PlayerPrefs.GetInt("Level23Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level24") 
				{
					PlayerPrefs.SetInt ("Levels", 24);
					if (PlayerPrefs.GetInt("Level24Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level25") 
				{
					PlayerPrefs.SetInt ("Levels", 25);
					if (PlayerPrefs.GetInt("Level25Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level26") 
				{
					PlayerPrefs.SetInt ("Levels", 26);
					if (PlayerPrefs.GetInt("Level26Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level27") 
				{
					PlayerPrefs.SetInt ("Levels", 27);
					if (PlayerPrefs.GetInt("Level27Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level28") 
				{
					PlayerPrefs.SetInt ("Levels", 28);
					
					if (PlayerPrefs.GetInt("Level28Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level29") 
				{
					PlayerPrefs.SetInt ("Levels", 29);
					if (PlayerPrefs.GetInt("Level29Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level30") 
				{
					PlayerPrefs.SetInt ("Levels", 30);
					if (PlayerPrefs.GetInt("Level30Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level31") 
				{
					PlayerPrefs.SetInt ("Levels", 31);
					if (PlayerPrefs.GetInt("Level31Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level32") 
				{
					
					PlayerPrefs.SetInt ("Levels", 32);
					if (PlayerPrefs.GetInt("Level32Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level33") 
				{
					PlayerPrefs.SetInt ("Levels", 33);
					if (PlayerPrefs.GetInt("Level33Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level34") 
				{
					PlayerPrefs.SetInt ("Levels", 34);
					if (PlayerPrefs.GetInt("Level34Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level35") 
				{
					PlayerPrefs.SetInt ("Levels", 35);
					if (PlayerPrefs.GetInt("Level35Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level36") 
				{
					PlayerPrefs.SetInt ("Levels", 36);
					
					if (PlayerPrefs.GetInt("Level36Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level37") 
				{
					PlayerPrefs.SetInt ("Levels", 37);
					if (PlayerPrefs.GetInt("Level37Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level38") 
				{
					PlayerPrefs.SetInt ("Levels", 38);
					if (PlayerPrefs.GetInt("Level38Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level39") 
				{
					PlayerPrefs.SetInt ("Levels", 39);
					if (PlayerPrefs.GetInt("Level39Unlock") == 1)
					{
						CallLevel ();
					}
				}
				// Level 40 begins the last range, for which the information screen shows Info2 and
				// the labels 3, 4, 5.
				if (item.name == "Level40") 
				{
					PlayerPrefs.SetInt ("Levels", 40);
					if (PlayerPrefs.GetInt("Level40Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level41") 
				{
					PlayerPrefs.SetInt ("Levels", 41);
					
					if (PlayerPrefs.GetInt("Level41Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level42") 
				{
					PlayerPrefs.SetInt ("Levels", 42);
					if (PlayerPrefs.GetInt("Level42Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level43") 
				{
					PlayerPrefs.SetInt ("Levels", 43);
					if (PlayerPrefs.GetInt("Level43Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level44") 
				{
					PlayerPrefs.SetInt ("Levels", 44);
					if (PlayerPrefs.GetInt("Level44Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level45") 
				{
					PlayerPrefs.SetInt ("Levels", 45);
					if (PlayerPrefs.GetInt("Level45Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level46") 
				{
					PlayerPrefs.SetInt ("Levels", 46);
					
					if (PlayerPrefs.GetInt("Level46Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level47") 
				{
					PlayerPrefs.SetInt ("Levels", 47);
					if (PlayerPrefs.GetInt("Level47Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level48") 
				{
					
					PlayerPrefs.SetInt ("Levels", 48);
					if (PlayerPrefs.GetInt("Level48Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level49") 
				{
					PlayerPrefs.SetInt ("Levels", 49);
					if (PlayerPrefs.GetInt("Level49Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level50") 
				{
					PlayerPrefs.SetInt ("Levels", 50);
					if (PlayerPrefs.GetInt("Level50Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level51") 
				{
					PlayerPrefs.SetInt ("Levels", 51);
					if (PlayerPrefs.GetInt("Level51Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level52") 
				{
					PlayerPrefs.SetInt ("Levels", 52);
					
					if (PlayerPrefs.GetInt("Level52Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level53") 
				{
					PlayerPrefs.SetInt ("Levels", 53);
					if (PlayerPrefs.GetInt("Level53Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level54") 
				{
					PlayerPrefs.SetInt ("Levels", 54);
					if (PlayerPrefs.GetInt("Level54Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level55") 
				{
					PlayerPrefs.SetInt ("Levels", 55);
					if (PlayerPrefs.GetInt("Level55Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level56") 
				{
					PlayerPrefs.SetInt ("Levels", 56);
					if (PlayerPrefs.GetInt("Level56Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level57") 
				{
					PlayerPrefs.SetInt ("Levels", 57);
					
					if (PlayerPrefs.GetInt("Level57Unlock") == 1)
					{
						CallLevel ();
					}
				}
				if (item.name == "Level58") 
				{
					PlayerPrefs.SetInt ("Levels", 58);
					if (PlayerPrefs.GetInt("Level58Unlock") == 1)
					{
						CallLevel ();
					}
				}
				// 59 is the last index covered by the loops in CallLevel and in the information
				// screen, which both stop at 59.
				if (item.name == "Level59") 
				{
					PlayerPrefs.SetInt ("Levels", 59);
					if (PlayerPrefs.GetInt("Level59Unlock") == 1)
					{
						CallLevel ();
					}
				}
				
				
				
				
				
			}	
		}
	
}

/*
 * Drives the pause, time-up, move-up and level-finish overlays, and picks its behaviour from the
 * GameObject's name. Awake sets the place labels for the level band, hides the stars, stores the
 * current level index and requests ads. Start pauses the game and grades the attempt into a saved
 * "Star" count; on the finish screen it also reports the score. Taps arrive through
 * OnSelectedEvent, which restarts, returns home, advances, resumes or starts a skip video whose
 * callback advances through PlayNextLevelSkip. State is shared through the PlayerPrefs keys
 * "Levels", "LevelValue" and "Star", through static flags, and through singletons such as
 * GameManager and LevelSelectionManager, whose counter i this class also rewrites.
 */
using UnityEngine;

public class PauseScrManager : GUIItemsManager
{
    public GameObject OneStar;
    public GameObject TwoStar;
    public GameObject ThreeStar;
    public GameObject NextButton;
    public GameObject RetryButton;
    /// <summary>
    /// Looked up in Awake on the object named GameManager; Start reads its can count and Restart
    /// clears it.
    /// </summary>
    LevelManager2 levelManager2;

    /// <summary>
    /// Level index for this screen, read from "Levels" in Awake and raised by one when advancing;
    /// being static, it carries over to the next screen instance.
    /// </summary>
    public static int _LevelValue;

    /// <summary>
    /// Set in every Awake, so it refers to the most recently created of these screens.
    /// </summary>
    public static PauseScrManager instance = null;
    public GUIText place1Txt;
    public GUIText place2Txt;
    public GUIText place3Txt;

    /// <summary>
    /// Set by the grading in Start, and true only when the attempt earned three stars.
    /// </summary>
    public static bool ThreeStarStatus;
    /// <summary>
    /// Cleared whenever Start awards stars, and set true once a rewarded skip video reports
    /// success.
    /// </summary>
    public static bool SkipButtonStatus;

    private void Awake()
    {
        Init();
        instance = this;
        // The place labels step up by one per block of twenty levels: indices 0 to 19 show 1, 2,
        // 3; indices 20 to 39 show 2, 3, 4; indices 40 to 59 show 3, 4, 5. Any other index leaves
        // the labels as they were.
        if (PlayerPrefs.GetInt("Levels") >= 0 && PlayerPrefs.GetInt("Levels") <= 19)
        {
            if (place1Txt)
                place1Txt.text = "1";
            if (place2Txt)
                place2Txt.text = "2";
            if (place3Txt)
                place3Txt.text = "3";
        }
        if (PlayerPrefs.GetInt("Levels") >= 20 && PlayerPrefs.GetInt("Levels") <= 39)
        {
            Debug.Log("fist block");
            if (place1Txt)
                place1Txt.text = "2";
            if (place2Txt)
                place2Txt.text = "3";
            if (place3Txt)
                place3Txt.text = "4";
        }
        if (PlayerPrefs.GetInt("Levels") >= 40 && PlayerPrefs.GetInt("Levels") <= 59)
        {
            Debug.Log("fist block");
            if (place1Txt)
                place1Txt.text = "3";
            if (place2Txt)
                place2Txt.text = "4";
            if (place3Txt)
                place3Txt.text = "5";
        }

        // The in-game level label stays hidden while this screen is up; Resume, Restart, Escape
        // and the lower NextLevel branch turn it back on.
        ShowLevelNumber.instance.levelnumber.enabled = false;
        // The LevelSelectionManager counter is used only when "Levels" has never been saved.
        // Copying the index to "LevelValue" keeps the pre-advance value that Restart and NextLevel
        // look up later.
        _LevelValue = PlayerPrefs.GetInt("Levels",LevelSelectionManager.instance.i);
        PlayerPrefs.SetInt("LevelValue", _LevelValue);
        if (OneStar)
        {
            OneStar.SetActive(false);
        }
        if (TwoStar)
        {
            TwoStar.SetActive(false);
        }
        if (ThreeStar)
        {
            ThreeStar.SetActive(false);
        }
        // The pause screen asks for full-screen ad "2" and the top banner, and the time-up and
        // move-up screens ask for ad "3". Whatever the name, the lines after this block activate
        // background ads and request the banner again.
        if (gameObject.name == "PauseScreen")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "2");
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads);
        }
        else if (gameObject.name == "TimeUP" || gameObject.name == "MoveUP")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3");
        }


        ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;//Free Ads Activated.
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads);       //External Banner Ads loads 

        // Requires an active object named GameManager that holds a LevelManager2; otherwise Find
        // returns null and GetComponent throws here.
        levelManager2 = GameObject.Find("GameManager").GetComponent<LevelManager2>();
    }

    public void Delay5()
    {
    }
    void Start()
    {
        // Pausing happens on every screen this class drives, the finish screens included.
        GameManager.instance.Pause();

        // Index 59 is the highest level the loops in this class reach, so its finish screen hides
        // Next and moves Retry to a fixed viewport position.
        if (PlayerPrefs.GetInt("Levels") == 59 && gameObject.name=="LevelFinishScreen") {

            NextButton.SetActive(false);
            RetryButton.transform.position = new Vector3(0.80f, 0.2299999f, 0.10f);
            Debug.Log("coming");
        }



        // Grading uses the difference TotalGameBall minus NumberOFBalls: 2 gives three stars, 1
        // gives two, and 0 gives one only when no cans remain or the watch-video flag is set.
        // These checks are separate ifs, so a later match overwrites "Star": a difference of 2
        // with WatchVideo2Status set ends with Star 1 and ThreeStarStatus false, while all three
        // star objects stay shown.
        if (GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 2)
        {
            PlayerPrefs.SetInt("Star", 3);
            ThreeStarStatus = true;
            SkipButtonStatus = false;
            if (OneStar)
            {
                OneStar.SetActive(true);
            }
            if (TwoStar)
            {
                TwoStar.SetActive(true);
            }
            if (ThreeStar)
            {
                ThreeStar.SetActive(true);
            }
        }
        if (GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 1)
        {
            PlayerPrefs.SetInt("Star", 2);
            SkipButtonStatus = false;
            ThreeStarStatus = false;
            if (OneStar)
            {
                OneStar.SetActive(true);
            }
            if (TwoStar)
            {
                TwoStar.SetActive(true);
            }
        }
        // The can count is read through the LevelManager2 found in Awake and must be zero for this
        // branch unless the watch-video flag is set.
        if ((GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 0 && levelManager2._numberOFCans == 0)|| WatchVideoClearLevelScript.WatchVideo2Status)
        {
            PlayerPrefs.SetInt("Star", 1);
            SkipButtonStatus = false;
            ThreeStarStatus = false;
            if (OneStar)
            {
                OneStar.SetActive(true);
            }
        }
        // For indices 40 to 59 the bands widen after the general checks, and a difference of 2, 3
        // or 4 gives three stars. For example, index 45 with a difference of 3 saves Star 3,
        // although the general checks matched nothing.
        if (PlayerPrefs.GetInt("Levels") >= 40 && PlayerPrefs.GetInt("Levels") <= 59)
        {
            if (GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 2 || GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 3 || GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 4)
            {
                PlayerPrefs.SetInt("Star", 3);
                ThreeStarStatus = true;
                SkipButtonStatus = false;
                if (OneStar)
                {
                    OneStar.SetActive(true);
                }
                if (TwoStar)
                {
                    TwoStar.SetActive(true);
                }
                if (ThreeStar)
                {
                    ThreeStar.SetActive(true);
                }
            }
            if (GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 1)
            {
                PlayerPrefs.SetInt("Star", 2);
                SkipButtonStatus = false;
                if (OneStar)
                {
                    OneStar.SetActive(true);
                }
                if (TwoStar)
                {
                    TwoStar.SetActive(true);
                }
            }
            if ((GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 0 && levelManager2._numberOFCans == 0) || WatchVideoClearLevelScript.WatchVideo2Status)
            {
                PlayerPrefs.SetInt("Star", 1);
                SkipButtonStatus = false;
                if (OneStar)
                {
                    OneStar.SetActive(true);
                }
            }
        }
        // Indices 20 to 39 accept a difference of 2 or 3 for three stars; differences of 1 and 0
        // repeat the general rules and rewrite the same values.
        if (PlayerPrefs.GetInt("Levels") >= 20 && PlayerPrefs.GetInt("Levels") <= 39)
        {
            if (GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 2 || GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 3)
            {
                PlayerPrefs.SetInt("Star", 3);
                ThreeStarStatus = true;
                SkipButtonStatus = false;
                if (OneStar)
                {
                    OneStar.SetActive(true);
                }
                if (TwoStar)
                {
                    TwoStar.SetActive(true);
                }
                if (ThreeStar)
                {
                    ThreeStar.SetActive(true);
                }
            }
            if (GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 1)
            {
                PlayerPrefs.SetInt("Star", 2);
                SkipButtonStatus = false;
                if (OneStar)
                {
                    OneStar.SetActive(true);
                }
                if (TwoStar)
                {
                    TwoStar.SetActive(true);
                }
            }
            if ((GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls == 0 && levelManager2._numberOFCans == 0) || WatchVideoClearLevelScript.WatchVideo2Status)
            {
                PlayerPrefs.SetInt("Star", 1);
                SkipButtonStatus = false;
                if (OneStar)
                {
                    OneStar.SetActive(true);
                }
            }
        }
        // The time-up and move-up screens also ask the external handler to prompt a rating, on top
        // of the ads already requested in Awake.
        if (gameObject.name == "TimeUP" || gameObject.name == "MoveUP")
        {
            ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;//Free Ads Activated.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication);
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3");
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads);  // show the banner in Game
        }

        // Runs after the grading above, so WatchVideo2Status is cleared only after it has counted
        // toward the star.
        if (gameObject.name == "LevelFinishScreen")
        {


            CokeHandler._Instance.UnlockLevels();


            WatchVideoClearLevelScript.WatchVideo2Status = false;
            // Scans 0 to 59 for the saved level index; for index 4 it sends score "1_5" and shows
            // "level  5". The loop leaves the shared counter at 60, which any later reader finds,
            // including the fallback in Awake.
            LevelSelectionManager.instance.i = 0;
            while (LevelSelectionManager.instance.i <= 59)
            {
                if (LevelSelectionManager.instance.i == PlayerPrefs.GetInt("Levels"))
                {
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "1_" + (LevelSelectionManager.instance.i + 1));
                    ShowLevelNumber.instance.levelnumber.text = "level  " + (LevelSelectionManager.instance.i + 1);

                }
                LevelSelectionManager.instance.i++;


            }
        }
    }


    public void OnSubScreenSelectedEvent(GUIItem item)
    {
        Debug.Log(item.name + "here");
        if (meState != eGUI_ITEMS_MANAGER_STATE.Settled) return;
    }

    void Update()
    {
        // On the time-up, move-up and finish screens, Escape returns to the main menu; the return
        // stops the second Escape check below from also resuming.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (gameObject.name == "TimeUP" || gameObject.name == "MoveUP" || gameObject.name == "LevelFinishScreen")
            {
                Debug.Log("Haiiiii");
                GameManager.instance.isPause = true;
                GameManager.instance.TutorialWaitTime = 0;
                GameEventManager.GameObjectDestroy();
                _screenManager.LoadScreen("MainMenuScreen");

                return;
            }
        }

        // Any other screen, the pause screen included, treats Escape like the Resume button but
        // without the click sound.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ShowLevelNumber.instance.levelnumber.enabled = true;
            GameManager.instance.TutorialWaitTime = 0;
            Debug.Log("Resume");
            if (GameManager.instance._egameMode == eGameMode.TimeAttack)
            {
                _screenManager.LoadScreen("TimeAttackPlayScreen");
            }
            else if (GameManager.instance._egameMode == eGameMode.MoveAttack)
            {
                _screenManager.LoadScreen("MoveAttackPlayScreen");
            }

            GameEventManager.TriggerGameResume();
            if (GameManager.instance._ballClone != null)
                GameManager.instance._ballClone.GetComponent<SwipeHandler3>().enabled = true;
        }

    }
    public override void OnEntryAnimationCompleted()
    {
        if (gameObject.name == "PauseScreen")
        {
        }
        else if (gameObject.name == "TimeUP")
        {

        }
        else if (gameObject.name == "MoveUP")
        {

        }
    }
    /// <summary>
    /// Taps are ignored until the manager has settled and a screen manager is set, so nothing fires
    /// during transitions.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
        {

            
            if (item.name == "Restart")
            {
                // Restart clears the per-attempt counters before reloading, and it always loads
                // the move-attack play screen, whatever the game mode.
                WatchVideoGetBallPageScript.extraBallStatus = false;
                ShowLevelNumber.instance.levelnumber.enabled = true;
                GameManager._GameOverHappend = true;

                GameManager.instance.isPause = true;
                GameManager.instance.TutorialWaitTime = 0;
                SoundManager.Instance.PlaySFX("sfx-click");
                GameManager.instance.reInitializeValue();
                GameEventManager.GameObjectDestroy();
                levelManager2._numberOFCans = 0;
                GameManager.instance.NumberOFBalls = 0;
                GameManager.instance.NumberOfDestroyedBall = 0;
                

                // Invoke with a zero delay runs Delay on a later frame rather than during this
                // call.
                Invoke("Delay",0);
                _screenManager.LoadScreen("MoveAttackPlayScreen");

                ArcadeLevelManager.instance.reassignLevelInList();

                GameEventManager.TriggerGameStart();
                GameManager.instance.reInitializeValue();

                // Replays the level stored in "LevelValue": a value of 7 assigns
                // _easyLevellist[7], and a value outside 0 to 59 assigns nothing.
                for (int i = 0; i <= 59; i++)
                {
                    if (i == PlayerPrefs.GetInt("LevelValue"))
                    {
                        ArcadeLevelManager.instance.AsignLevel(ArcadeLevelManager.instance._easyLevellist[i]);
                    }
                }

            }
            else if (item.name == "Home")
            {
                WatchVideoGetBallPageScript.extraBallStatus = false;
                Time.timeScale = 1;
                GameManager._GameOverHappend = true;
                _screenManager.LoadScreen("LevelScreen");

                GameManager.instance.isPause = true;
                GameManager.instance.TutorialWaitTime = 0;
                GameEventManager.GameObjectDestroy();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads);
                Invoke("Delay",0);
            }
            else if (item.name == "NextLevel")
            {


                WatchVideoClearLevelScript.WatchVideo2Status = false;
                WatchVideoGetBallPageScript.extraBallStatus = false;

                // From index 19 upward, the next level goes through the information screen and
                // this branch assigns no level itself. Indices below 19 load the play screen
                // directly, and indices outside 0 to 59 do not advance.
                if (PlayerPrefs.GetInt("Levels") >= 19 && PlayerPrefs.GetInt("Levels") <= 59)
                {
                    _screenManager.LoadScreen("InfomationScreen");
                    GameManager._GameOverHappend = true;
                    // Advancing writes the raised index to "Levels" but leaves "LevelValue" at the
                    // old index.
                    _LevelValue = _LevelValue + 1;
                    PlayerPrefs.SetInt("Levels", _LevelValue);
                    GameManager.instance.NewBallGeneration();
                    GameEventManager.GameObjectDestroy();
                    GameManager.instance.NumberOFBalls = 0;
                    GameManager.instance.NumberOfDestroyedBall = 0;
                    GameManager.instance.GameHighScore = PlayerPrefs.GetInt("_moveattackHighScore");
                    Invoke("Delay",0);
                }
                else if (PlayerPrefs.GetInt("Levels") >= 0 && PlayerPrefs.GetInt("Levels") <= 18)
                {
                    Debug.Log("1 to 20 leve");
                    Invoke("Delay", 0);
                    GameManager._GameOverHappend = true;
                    _LevelValue = _LevelValue + 1;
                    PlayerPrefs.SetInt("Levels", _LevelValue);
                    GameManager.instance.NewBallGeneration();
                    GameEventManager.GameObjectDestroy();
                    GameManager.instance.NumberOFBalls = 0;
                    GameManager.instance.NumberOfDestroyedBall = 0;
                   _screenManager.LoadScreen("MoveAttackPlayScreen");

                    ArcadeLevelManager.instance.reassignLevelInList();

                    GameEventManager.TriggerGameStart();
                    GameManager.instance.reInitializeValue();
                    GameManager.instance.GameHighScore = PlayerPrefs.GetInt("_moveattackHighScore");
                    // Because "LevelValue" still holds the old index, the match at i loads the
                    // list entry after it and labels it i+2: from LevelValue 3 it assigns
                    // _easyLevellist[4] and shows "level  5". The loop also leaves
                    // LevelSelectionManager.instance.i at 60.
                    for (LevelSelectionManager.instance.i = 0; LevelSelectionManager.instance.i <= 59; LevelSelectionManager.instance.i++)
                    {
                        if (LevelSelectionManager.instance.i == PlayerPrefs.GetInt("LevelValue"))
                        {

                            ArcadeLevelManager.instance.AsignLevel(ArcadeLevelManager.instance._easyLevellist[LevelSelectionManager.instance.i +1]);
                            ShowLevelNumber.instance.levelnumber.enabled = true;
                            ShowLevelNumber.instance.levelnumber.text = "level  "+(LevelSelectionManager.instance.i + 2);
                        }
                    }

                }
            }
            else if (item.name == "Resume")
            {
                ShowLevelNumber.instance.levelnumber.enabled = true;
                GameManager.instance.TutorialWaitTime = 0;
                SoundManager.Instance.PlaySFX("sfx-click");
                Debug.Log("Resume");
                // Only the time-attack and move-attack modes reload a play screen; any other mode
                // still triggers the resume event without changing screens.
                if (GameManager.instance._egameMode == eGameMode.TimeAttack)
                {
                    _screenManager.LoadScreen("TimeAttackPlayScreen");
                }
                else if (GameManager.instance._egameMode == eGameMode.MoveAttack)
                {
                    _screenManager.LoadScreen("MoveAttackPlayScreen");
                }

                GameEventManager.TriggerGameResume();
                // Re-enables swiping on the current ball, if one exists.
                if (GameManager.instance._ballClone != null)
                    GameManager.instance._ballClone.GetComponent<SwipeHandler3>().enabled = true;
            }

            else if (item.name == "SkipLevel")
            {
            }
            else if (item.name == "SkipButton")
            {
                // Requests rewarded video "1"; the result comes back later through
                // UpdateRecievedStatus.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, "1", UpdateRecievedStatus);
            }
        }
    }

    public void NextLevelStart()
    {

    }


    /// <summary>
    /// Acts only on the string "true" for a video request with id "1"; any other type, id or status
    /// leaves the level untouched.
    /// </summary>
    public void UpdateRecievedStatus(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        if (receivedStatus == "true")//For Entry Time Ads(1)
        {
            switch (reqType)
            {
                case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
                    {
                        switch (requestedId)
                        {
                            case "1":
                                Debug.Log("Status true passed");
                                SkipButtonStatus = true;
                                CokeHandler._Instance.UnlockLevels();
                                PlayNextLevelSkip();
                                break;
                        }
                    }
                    break;
            }
        }
        else
        {
        }
    }
    /// <summary>
    /// Repeats the NextLevel branches of OnSelectedEvent, with the same index bands and the same
    /// i+1 list lookup, but without the settled-state check, so it can run from the ad callback.
    /// </summary>
    public void PlayNextLevelSkip()
    {
        WatchVideoClearLevelScript.WatchVideo2Status = false;
        WatchVideoGetBallPageScript.extraBallStatus = false;

        if (PlayerPrefs.GetInt("Levels") >= 19 && PlayerPrefs.GetInt("Levels") <= 59)
        {
            _screenManager.LoadScreen("InfomationScreen");
            GameManager._GameOverHappend = true;
            _LevelValue = _LevelValue + 1;
            PlayerPrefs.SetInt("Levels", _LevelValue);
            GameManager.instance.NewBallGeneration();
            GameEventManager.GameObjectDestroy();
            GameManager.instance.NumberOFBalls = 0;
            GameManager.instance.NumberOfDestroyedBall = 0;
            GameManager.instance.GameHighScore = PlayerPrefs.GetInt("_moveattackHighScore");
            Invoke("Delay", 0);
        }
        else if (PlayerPrefs.GetInt("Levels") >= 0 && PlayerPrefs.GetInt("Levels") <= 18)
        {
            Debug.Log("1 to 20 leve");
            Invoke("Delay", 0);
            GameManager._GameOverHappend = true;
            _LevelValue = _LevelValue + 1;
            PlayerPrefs.SetInt("Levels", _LevelValue);
            GameManager.instance.NewBallGeneration();
            GameEventManager.GameObjectDestroy();
            GameManager.instance.NumberOFBalls = 0;
            GameManager.instance.NumberOfDestroyedBall = 0;
            _screenManager.LoadScreen("MoveAttackPlayScreen");

            ArcadeLevelManager.instance.reassignLevelInList();

            GameEventManager.TriggerGameStart();
            GameManager.instance.reInitializeValue();
            GameManager.instance.GameHighScore = PlayerPrefs.GetInt("_moveattackHighScore");
            for (LevelSelectionManager.instance.i = 0; LevelSelectionManager.instance.i <= 59; LevelSelectionManager.instance.i++)
            {
                if (LevelSelectionManager.instance.i == PlayerPrefs.GetInt("LevelValue"))
                {

                    ArcadeLevelManager.instance.AsignLevel(ArcadeLevelManager.instance._easyLevellist[LevelSelectionManager.instance.i + 1]);
                    ShowLevelNumber.instance.levelnumber.enabled = true;
                    ShowLevelNumber.instance.levelnumber.text = "level  " + (LevelSelectionManager.instance.i + 2);
                }
            }

        }
    }


    /// <summary>
    /// Called through Invoke("Delay", 0) by name as a string, so renaming it without updating those
    /// strings stops it from running.
    /// </summary>
    private void Delay()
    {
        CokeHandler._collisonHappendBallPaltform = false;
    }
}

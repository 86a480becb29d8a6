/*
 * Moves arcade play to a new level and handles the start and end of a game. levelProgression asks
 * ArcadeLevelManager to check the level state, then starts a coroutine that waits one second,
 * clears extra cans, grants a time or ball bonus depending on the game mode, and assigns a random
 * level from the list for the current difficulty. GameStart resets the can and ball counters,
 * while GameOver counts finished games toward a rating request, loads the result screen and saves
 * a new high score to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class LevelManager2 : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static LevelManager2 instance;
    public int _numberOFCans;
    public GameObject[] _cokePref;
    public GameObject _table;
    public GameObject _flashScreenPref;
    public GameObject _ball;
    public GameObject _screenManagerObj;

    /// <summary>
    /// Counts game overs, and GameOver resets it to zero once the rating request is sent.
    /// </summary>
    int mirateAppValue = 0;
    /// <summary>
    /// Seconds added to the countdown on each level change in TimeAttack mode.
    /// </summary>
    float mfextraTime = 5f;
    /// <summary>
    /// Balls added to the total on each level change in MoveAttack mode.
    /// </summary>
    int miextraBall = 1;

    void Start()
    {
        instance = this;
        // The game start and game over handlers are hooked up here, so they only fire after Start
        // has run.
        GameEventManager.GameStart += GameStart;
        GameEventManager.GameOver += GameOver;
    }
    void Update()
    {
    }
    public void levelProgression()
    {
        ArcadeLevelManager.instance.checklevelState();
        StartCoroutine(levelProgressionDelay());
    }

    /// <summary>
    /// The one-second wait means the bonus and the new level arrive a second after levelProgression
    /// is called.
    /// </summary>
    IEnumerator levelProgressionDelay()
    {
        System.GC.Collect();
        yield return new WaitForSeconds(1);

		GameEventManager.ExtraCansDestroy ();
        if (GameManager.instance._egameMode == eGameMode.TimeAttack)
        {
			if (GameObject.Find("RemainingTimeText") != null) {
				GameObject.Find ("RemainingTimeText").GetComponent<ScoreScalling> ().BeginAnimation ();
			}
            CounterScript.instance.GameTime += mfextraTime;
            GameManager.instance.ExtraTimePOpUp();
        }
        else if (GameManager.instance._egameMode == eGameMode.MoveAttack)
        {
			if (GameObject.Find("RemainingBallText") != null) {
				GameObject.Find ("RemainingBallText").GetComponent<ScoreScalling> ().BeginAnimation ();
			}

            //for generate extra ball
            if ((GameManager.instance.TotalGameBall - GameManager.instance.NumberOFBalls) == 0)
            {
                GameManager.instance.lastBallGeneration();
            }
			GameManager.instance.TotalGameBall += miextraBall;
            GameManager.instance.ExtraBallPOpUp();
        }

        switch (ArcadeLevelManager.instance.edifficulty)
        {
            case eDifficulty.easy:
                {
                    // Random.Range with int arguments excludes the maximum, so for a list of 4 the
                    // index is 0 to 3.
                    int easylevelno = Random.Range(0, ArcadeLevelManager.instance._easyLevellist.Count);
                    Debug.Log("Easy Mode");
                    ArcadeLevelManager.instance.AsignLevel(ArcadeLevelManager.instance._easyLevellist[easylevelno]);
                } break;
            case eDifficulty.medium:
                {
                    int mediumlevelno = Random.Range(0, ArcadeLevelManager.instance._mediumLevellist.Count);
                    Debug.Log("Medium Mode");
                    ArcadeLevelManager.instance.AsignLevel(ArcadeLevelManager.instance._mediumLevellist[mediumlevelno]);
                } break;
            case eDifficulty.hard:
                {
                    int hardlevelno = Random.Range(0, ArcadeLevelManager.instance._hardLevellist.Count);
                    Debug.Log("Hard Mode");
                    // With an empty list Random.Range(0, 0) returns 0, so this check stops
                    // indexing into it and no hard level is assigned.
                    if (ArcadeLevelManager.instance._hardLevellist.Count != 0)
                    {
                        ArcadeLevelManager.instance.AsignLevel(ArcadeLevelManager.instance._hardLevellist[hardlevelno]);
                    }
                } break;
        }

    }
    void GameStart()
    {
        _numberOFCans = 0;
        GameManager.instance.NumberOFBalls = 0;
        GameManager.instance.NumberOfDestroyedBall = 0;
        GameEventManager.Pause += Pause;
        GameEventManager.Resume += Resume;
    }
    void Pause()
    {
    }
    void Resume()
    {
    }
    void GameOver()
    {
        mirateAppValue++;
        // The check is greater than 5, so the request is sent on every sixth game over.
        if (mirateAppValue > 5)
        {
            //show rateme
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication, string.Empty, null);
        mirateAppValue = 0;
		}

        if (GameManager.instance._egameMode == eGameMode.TimeAttack)
        {
            _screenManagerObj.GetComponent<ScreenManager>().LoadScreen("TimeUP");
            // Only TimeAttack scores are sent to the external handler, with a "1_" prefix.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "1_" + GameManager.instance.GameScore, null);
            
            // GameHighScore is shared by both modes, but each mode saves it under its own
            // PlayerPrefs key.
            if (GameManager.instance.GameScore > GameManager.instance.GameHighScore)
            {
                GameManager.instance.GameHighScore = GameManager.instance.GameScore;
                GameManager.instance._timeAttachHighScore = GameManager.instance.GameHighScore;
                PlayerPrefs.SetInt("_timeAttachHighScore", GameManager.instance._timeAttachHighScore);
            }
        }
        else if (GameManager.instance._egameMode == eGameMode.MoveAttack)
        {
            _screenManagerObj.GetComponent<ScreenManager>().LoadScreen("MoveUP");
            if (GameManager.instance.GameScore > GameManager.instance.GameHighScore)
            {
                GameManager.instance.GameHighScore = GameManager.instance.GameScore;
                GameManager.instance._moveattackHighScore = GameManager.instance.GameHighScore;
                PlayerPrefs.SetInt("_moveattackHighScore", GameManager.instance._moveattackHighScore);
            }
        }
    }
}

/*
 * Tracks a set of collidable objects in a level, each of which counts itself into a shared counter
 * on LevelManager2 when it starts. When a qualifying collision happens, the object takes itself
 * off that counter, adds its score, and destroys itself. When the counter reaches zero while
 * GameManager still reports fewer destroyed balls than its total, the last object saves a higher
 * score to PlayerPrefs, loads the level finish screen and calls the camera script's time-scale
 * stop. Every live instance also listens on GameEventManager's static events, so all of them apply
 * pause and resume to Time.timeScale and empty the shared object lists. UnlockLevels is separate:
 * it turns the stored level index and star result into per-level unlock and star keys in
 * PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// A component placed on each counted object in the scene. Its state is split between per-instance
/// fields and static fields that every instance shares.
/// </summary>
public class CokeHandler : MonoBehaviour
{
    /// <summary>
    /// Looked up once in Start by the scene object name "GameManager". Every counted collision
    /// decrements the _numberOFCans counter held on it.
    /// </summary>
    private LevelManager2 levelManager2;
    private Vector3 mKinVelocity;
    /// <summary>
    /// Each Start overwrites this static field. With several instances alive, it refers to
    /// whichever one started last, not to any particular object.
    /// </summary>
    public static CokeHandler _Instance;

    GameObject beerImage, canlowglass;
    /// <summary>
    /// Public, so a value set in the Inspector replaces 100 on that instance. Each counted
    /// collision adds it once to GameManager.instance.GameScore. For example, three objects at 100
    /// each add 300 in total.
    /// </summary>
    public int miscoreValue = 100;
    /// <summary>
    /// Static, so it is shared by all instances. This class only ever sets it to true, and only at
    /// the moment the level finish screen is requested.
    /// </summary>
    public static bool _collisonHappendBallPaltform;

    /// <summary>
    /// Registration must happen here, before any collision. Both the event handlers and the counter
    /// increment are needed for the level-complete check in OnCollisionEnter to reach zero
    /// correctly.
    /// </summary>
    private void Start()
    {
        // Runs in every instance's Start, so the last instance to start wins this assignment.
        _Instance = this;
        // All four subscriptions are added for each instance. DestroyObject, ObjectDestroy and
        // extraCansDestroy remove only Pause and Resume. The ObjectDestroy and extraCansDestroy
        // subscriptions are not removed anywhere in this class.
        GameEventManager.Pause += Pause;
        GameEventManager.Resume += Resume;
        GameEventManager.ObjectDestroy += ObjectDestroy;
        GameEventManager.extraCansDestroy += extraCansDestroy;

        // GameObject.Find returns only an active object with that exact name. If no such object
        // exists, Find returns null and GetComponent throws a NullReferenceException, so the scene
        // must contain an active "GameManager" with a LevelManager2 on it.
        levelManager2 = GameObject.Find("GameManager").GetComponent<LevelManager2>();
        // After all objects have started, the counter equals the number of instances not yet
        // counted off. For example, five objects in the scene give 5, and each counted collision
        // lowers it by one.
        levelManager2._numberOFCans++;
    }

    // Update is called once per frame
    void Update()
    {
    }


    /// <summary>
    /// Picks one of two branches by this object's own name. An object not named "Bomb" is counted
    /// when it hits a "ball" or "Baseplane" collider. An object named "Bomb" is counted only when
    /// it hits "Ballplatform". Any other pairing does nothing, and the object survives.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        // This is an exact comparison with the object's name. Unity gives instantiated copies a
        // "(Clone)" suffix, so a copy named "Bomb(Clone)" takes this first branch rather than the
        // else branch.
        if (transform.name != "Bomb")
        {
            // Only these two tags count. A hit on any other tag skips scoring and destruction
            // entirely.
            if (collision.collider.tag == "ball" || collision.collider.tag == "Baseplane")
            {
                // The decrement comes before every check below, so the object that removes the
                // last entry sees exactly 0.
                levelManager2._numberOFCans--;

                // The popup is shown only while other objects remain. Example with 3 objects: the
                // first hit leaves 2 and shows a popup, the second leaves 1 and shows one, and the
                // third reaches 0, skips the popup and goes to the level-complete check.
                if (levelManager2._numberOFCans > 0)
                {
                    GameManager.instance.scorePopUp();
                }
                // The score is added on every counted hit, including the last one, before the high
                // score comparison below uses it.
                GameManager.instance.GameScore += miscoreValue;
                // Stores the first contact point of this collision in GameManager, to be used as
                // the popup location.
                GameManager.instance._scorepopUpPos = collision.contacts[0].point;

                // All three conditions must hold. The counter must be exactly 0, balls must still
                // be left (for example 3 destroyed of 5 passes, but 5 of 5 does not), and no
                // active object named "LevelFinishScreen" may exist. The last condition stops a
                // second load if the screen is already showing.
                if (levelManager2._numberOFCans == 0 && GameManager.instance.NumberOfDestroyedBall < GameManager.instance.TotalGameBall && GameObject.Find("LevelFinishScreen") == null)
                {
                    // Only this branch sets the game-over flag. The "Bomb" branch below reaches
                    // the same finish screen without setting it.
                    GameManager._GameOverHappend = true;

                    SoundManager.Instance.PlaySFX("clapSound");

                    // The comparison is strict, so a score equal to the stored high score writes
                    // nothing. For example, a score of 1200 against a high score of 1100 updates
                    // it, while 1100 against 1100 does not.
                    if (GameManager.instance.GameScore > GameManager.instance.GameHighScore) {
                        GameManager.instance.GameHighScore = GameManager.instance.GameScore;
                        // The same value is copied into both GameManager fields before it is
                        // persisted.
                        GameManager.instance._moveattackHighScore = GameManager.instance.GameHighScore;
                        // Written under the "_moveattackHighScore" key, so the value survives a
                        // restart.
                        PlayerPrefs.SetInt("_moveattackHighScore", GameManager.instance._moveattackHighScore);
                    }

                    // Looks up the ScreenManager by object name at the moment of completion, not
                    // in Start. As with GameManager, an active object of that name must exist.
                    GameObject.Find("ScreenManager").GetComponent<ScreenManager>().LoadScreen("LevelFinishScreen");
                    // Set only after the finish screen has been requested, and only in the
                    // level-complete path.
                    _collisonHappendBallPaltform = true;
                    // Called last in the completion path, after the sound, the score save and the
                    // screen request.
                    CameraResolutionScript.instance.Stoptimescal();
                }
                // Every counted collision ends here, whether or not the level finished. This
                // unsubscribes from pause and resume and destroys this object.
                DestroyObject();
            }
        }
        else if (collision.collider.tag == "Ballplatform")
        {
            // The "Bomb" branch repeats the counting and scoring steps of the first branch, but it
            // triggers only on a "Ballplatform" collider.
            levelManager2._numberOFCans--;

            // As in the first branch, the popup is skipped when this hit empties the counter.
            if (levelManager2._numberOFCans > 0)
            {
                GameManager.instance.scorePopUp();
            }
            // Adds this instance's miscoreValue, so a "Bomb" object with its own Inspector value
            // can add a different amount.
            GameManager.instance.GameScore += miscoreValue;
            // The popup position comes from the first contact point, exactly as in the first
            // branch.
            GameManager.instance._scorepopUpPos = collision.contacts[0].point;

            // This is the same three-part completion test as the first branch: the counter is 0,
            // balls remain, and no finish screen is active.
            if (levelManager2._numberOFCans == 0 && GameManager.instance.NumberOfDestroyedBall < GameManager.instance.TotalGameBall && GameObject.Find("LevelFinishScreen") == null)
            {
                Debug.Log("levelcompletepopup2");
                // From here the steps match the first branch: clap sound, high score update,
                // screen load, flag set, and time-scale stop.
                SoundManager.Instance.PlaySFX("clapSound");

                // Again a strict comparison: only a higher score is stored and persisted.
                if (GameManager.instance.GameScore > GameManager.instance.GameHighScore) {
                    GameManager.instance.GameHighScore = GameManager.instance.GameScore;
                    GameManager.instance._moveattackHighScore = GameManager.instance.GameHighScore;
                    PlayerPrefs.SetInt("_moveattackHighScore", GameManager.instance._moveattackHighScore);
                }

                // Requests the same finish screen as the first branch, found by name when this
                // runs.
                GameObject.Find("ScreenManager").GetComponent<ScreenManager>().LoadScreen("LevelFinishScreen");
                _collisonHappendBallPaltform = true;
                // Completes the same sequence as the first branch, apart from the game-over flag.
                CameraResolutionScript.instance.Stoptimescal();
            }
            // Reached on every "Ballplatform" hit for a "Bomb" object, including when the level
            // did not finish.
            DestroyObject();
        }
    }
    /// <summary>
    /// Removes the pause and resume handlers before destroying the object, so later Pause or Resume
    /// events do not call into a destroyed instance. Unity carries out Destroy at the end of the
    /// current frame.
    /// </summary>
    public void DestroyObject()
    {
        // Only these two subscriptions are removed here. ObjectDestroy and extraCansDestroy stay
        // registered on GameEventManager.
        GameEventManager.Pause -= Pause;
        GameEventManager.Resume -= Resume;
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Runs once per subscribed instance for each Pause event. Every instance writes the same
    /// value, so repeated calls leave Time.timeScale at 0. If ArcadeLevelManager's cokeClone is
    /// null, only a log is written and the time scale is unchanged.
    /// </summary>
    private void Pause()
    {
        // The condition reads a field on ArcadeLevelManager, not anything on this object. As a
        // result, every instance makes the same choice.
        if (ArcadeLevelManager.instance.cokeClone != null)
        {
            // A time scale of 0 stops physics steps and scaled time, so no further collisions
            // reach OnCollisionEnter until a resume.
            Time.timeScale = 0;
        }
        else Debug.Log("......ObjectnotFound");
    }
    /// <summary>
    /// The mirror of Pause. Every subscribed instance sets the time scale back to 1 under the same
    /// cokeClone check, and with a null cokeClone it only logs.
    /// </summary>
    private void Resume()
    {
        if (ArcadeLevelManager.instance.cokeClone != null)
        {
            // Restores normal speed. Every instance writes 1, so it does not matter how many
            // instances run this handler.
            Time.timeScale = 1;
        }
        else Debug.Log("......ObjectnotFound");
    }

    //Main Object Destroy
    private void ObjectDestroy()
    {
        // This handler runs once per subscribed instance. It first detaches that instance from
        // pause and resume, but it does not destroy the instance's own object.
        GameEventManager.Pause -= Pause;
        GameEventManager.Resume -= Resume;

        // Because every instance handles the event, the first one to run destroys and clears the
        // shared list. Each instance after it finds Count at 0 and skips the loop.
        if (GameEventManager.ActiveObjectList.Count > 0)
        {
            foreach (GameObject item in GameEventManager.ActiveObjectList)
            {
                // Unity's equality check treats destroyed objects as null, so entries that were
                // already destroyed elsewhere are skipped instead of being destroyed twice.
                if (item != null)
                {
                    Destroy(item);
                }
            }

            // The list is cleared after the loop, not inside it. Changing a List during foreach
            // throws an InvalidOperationException.
            GameEventManager.ActiveObjectList.Clear();
        }
    }

    /// <summary>
    /// Does the same as ObjectDestroy, but works on GameEventManager.ActiveLevel instead of
    /// ActiveObjectList. It detaches pause and resume, destroys every non-null entry, then clears
    /// the list, and the first instance to run does all the work.
    /// </summary>
    private void extraCansDestroy()
    {
        GameEventManager.Pause -= Pause;
        GameEventManager.Resume -= Resume;

        // The first subscribed instance empties the list, so the other instances find 0 and do
        // nothing.
        if (GameEventManager.ActiveLevel.Count > 0)
        {
            foreach (GameObject item in GameEventManager.ActiveLevel)
            {
                if (item != null)
                {
                    // Destroy is carried out at the end of the frame, so the entries stay in the
                    // list until Clear below.
                    Destroy(item);
                }
            }

            // Clearing here, after the loop, is what makes the later handler calls for this event
            // skip the loop.
            GameEventManager.ActiveLevel.Clear();
        }
    }

    /// <summary>
    /// Reads "Levels" as a zero-based index n and writes keys for level n+1. It sets
    /// "Level{n+1}Unlock" to 1 every time. It then applies the "Star" result: 1 or 2 raise
    /// "Level{n+1}Star" only if the stored rating is lower and the level's three-star flag is 0; 3
    /// writes 3 and sets the flag. No star key is written while PauseScrManager.SkipButtonStatus is
    /// true. GetInt returns 0 for a missing key.
    /// </summary>
    public void UnlockLevels()
    {
        // On a fresh install "Levels" is missing and GetInt returns 0, so this block also runs
        // when no level has been recorded. Its three-star flag key has no number suffix. Unlike
        // every later block, its one- and two-star cases also write that flag.
        if (PlayerPrefs.GetInt("Levels") == 0)
        {
            // The unlock is written before any star test and outside the skip check, so the next
            // level key is set even when the star writes are skipped.
            PlayerPrefs.SetInt("Level1Unlock", 1);
            // Example: Star 1, GotThreeStar 0, Level1Star 0 and skip off makes Level1Star 1. A
            // later run with Star 1 finds Level1Star at 1, fails the < 1 test and leaves it alone,
            // so a stored rating is never lowered by this case.
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar") == 0 && PlayerPrefs.GetInt("Level1Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level1Star", 1);
                // Writes back the 0 the flag was just tested to hold, so the stored value does not
                // change.
                PlayerPrefs.SetInt("GotThreeStar", 0);
            }
            // Example: Star 2 with Level1Star at 1 raises it to 2. With Level1Star already 2 or 3,
            // the < 2 test fails and nothing is written.
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar") == 0 && PlayerPrefs.GetInt("Level1Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level1Star", 2);
                PlayerPrefs.SetInt("GotThreeStar", 0);
            }
            // The three-star case checks only the skip flag, with no test of the previous rating
            // or the flag. It always writes 3 and sets the flag, and from then on the one- and
            // two-star cases can no longer change this level.
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level1Star", 3);
                PlayerPrefs.SetInt("GotThreeStar", 1);
            }
        }

        // Levels 1 maps to Level2Unlock, Level2Star and the flag GotThreeStar1. Every later block
        // follows this pattern: the flag suffix equals the Levels value, and the level keys are
        // one higher.
        if (PlayerPrefs.GetInt("Levels") == 1)
        {
            // Levels is never written inside this method, so at most one of these separate if
            // blocks can match in a single call.
            PlayerPrefs.SetInt("Level2Unlock", 1);
            Debug.Log("Not come");
            // From here on, the one- and two-star cases write only the star key. The flag changes
            // only in the three-star case.
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar1") == 0 && PlayerPrefs.GetInt("Level2Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level2Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar1") == 0 && PlayerPrefs.GetInt("Level2Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level2Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                // Example: Star 3 with Level2Star at 1 jumps straight to 3, skipping the two-star
                // value.
                PlayerPrefs.SetInt("Level2Star", 3);
                PlayerPrefs.SetInt("GotThreeStar1", 1);
            }
        }

        // Levels 2 uses Level3Unlock, Level3Star and GotThreeStar2. Example: Star 3 with skip on
        // writes only Level3Unlock = 1, and Level3Star and the flag keep their stored values.
        if (PlayerPrefs.GetInt("Levels") == 2)
        {
            PlayerPrefs.SetInt("Level3Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar2") == 0 && PlayerPrefs.GetInt("Level3Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level3Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar2") == 0 && PlayerPrefs.GetInt("Level3Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level3Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level3Star", 3);
                PlayerPrefs.SetInt("GotThreeStar2", 1);
            }
        }

        // Levels 3 uses Level4 keys and GotThreeStar3. Example: with GotThreeStar3 already 1, a
        // run with Star 2 leaves Level4Star at 3, because the flag test fails before the < 2 test
        // is reached.
        if (PlayerPrefs.GetInt("Levels") == 3)
        {
            PlayerPrefs.SetInt("Level4Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar3") == 0 && PlayerPrefs.GetInt("Level4Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level4Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar3") == 0 && PlayerPrefs.GetInt("Level4Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level4Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level4Star", 3);
                PlayerPrefs.SetInt("GotThreeStar3", 1);
            }
        }

        // Levels 4 uses Level5 keys and GotThreeStar4. Example: Star 2, flag 0 and Level5Star 1
        // makes Level5Star 2, and the flag stays 0.
        if (PlayerPrefs.GetInt("Levels") == 4)
        {
            PlayerPrefs.SetInt("Level5Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar4") == 0 && PlayerPrefs.GetInt("Level5Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level5Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar4") == 0 && PlayerPrefs.GetInt("Level5Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level5Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level5Star", 3);
                PlayerPrefs.SetInt("GotThreeStar4", 1);
            }
        }
        // Levels 5 uses Level6 keys and GotThreeStar5. A Star value of 0, or anything above 3,
        // matches none of the three cases, so only Level6Unlock is written.
        if (PlayerPrefs.GetInt("Levels") == 5)
        {
            PlayerPrefs.SetInt("Level6Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar5") == 0 && PlayerPrefs.GetInt("Level6Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level6Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar5") == 0 && PlayerPrefs.GetInt("Level6Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level6Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level6Star", 3);
                PlayerPrefs.SetInt("GotThreeStar5", 1);
            }
        }
        // Levels 6 uses Level7 keys and GotThreeStar6. Example: Star 1 with Level7Star never saved
        // reads 0 from GetInt, passes < 1, and stores 1.
        if (PlayerPrefs.GetInt("Levels") == 6)
        {
            PlayerPrefs.SetInt("Level7Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar6") == 0 && PlayerPrefs.GetInt("Level7Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level7Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar6") == 0 && PlayerPrefs.GetInt("Level7Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level7Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level7Star", 3);
                PlayerPrefs.SetInt("GotThreeStar6", 1);
            }
        }
        // Levels 7 uses Level8 keys and GotThreeStar7. Example: Star 3 when Level8Star is already
        // 3 writes the same 3 and flag 1 again, with no visible change.
        if (PlayerPrefs.GetInt("Levels") == 7)
        {
            PlayerPrefs.SetInt("Level8Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar7") == 0 && PlayerPrefs.GetInt("Level8Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level8Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar7") == 0 && PlayerPrefs.GetInt("Level8Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level8Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level8Star", 3);
                PlayerPrefs.SetInt("GotThreeStar7", 1);
            }
        }
        // Levels 8 uses Level9 keys and GotThreeStar8. The whole chain is evaluated on each call,
        // and with Levels at 8 every other block's comparison simply fails.
        if (PlayerPrefs.GetInt("Levels") == 8)
        {
            PlayerPrefs.SetInt("Level9Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar8") == 0 && PlayerPrefs.GetInt("Level9Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level9Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar8") == 0 && PlayerPrefs.GetInt("Level9Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level9Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level9Star", 3);
                PlayerPrefs.SetInt("GotThreeStar8", 1);
            }
        }
        // Levels 9 uses Level10Unlock, Level10Star and GotThreeStar9. The suffixes are plain text,
        // so "Level10Star" and "Level1Star" are separate keys.
        if (PlayerPrefs.GetInt("Levels") == 9)
        {
            PlayerPrefs.SetInt("Level10Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar9") == 0 && PlayerPrefs.GetInt("Level10Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level10Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar9") == 0 && PlayerPrefs.GetInt("Level10Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level10Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level10Star", 3);
                PlayerPrefs.SetInt("GotThreeStar9", 1);
            }
        }
        // Levels 10 uses Level11 keys and GotThreeStar10. Example: Star 2 stores Level11Star 2. A
        // later Star 1 run fails 2 < 1 and keeps 2.
        if (PlayerPrefs.GetInt("Levels") == 10)
        {
            PlayerPrefs.SetInt("Level11Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar10") == 0 && PlayerPrefs.GetInt("Level11Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level11Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar10") == 0 && PlayerPrefs.GetInt("Level11Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level11Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level11Star", 3);
                PlayerPrefs.SetInt("GotThreeStar10", 1);
            }
        }
        // Levels 11 uses Level12 keys and GotThreeStar11. Example: a first three-star result
        // stores Level12Star 3 and GotThreeStar11 1 in one pass.
        if (PlayerPrefs.GetInt("Levels") == 11)
        {
            PlayerPrefs.SetInt("Level12Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar11") == 0 && PlayerPrefs.GetInt("Level12Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level12Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar11") == 0 && PlayerPrefs.GetInt("Level12Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level12Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level12Star", 3);
                PlayerPrefs.SetInt("GotThreeStar11", 1);
            }
        }
        // Levels 12 uses Level13 keys and GotThreeStar12. SkipButtonStatus is a static read again
        // in each condition, so its value at the moment of the call decides every star write in
        // this block.
        if (PlayerPrefs.GetInt("Levels") == 12)
        {
            PlayerPrefs.SetInt("Level13Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar12") == 0 && PlayerPrefs.GetInt("Level13Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level13Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar12") == 0 && PlayerPrefs.GetInt("Level13Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level13Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level13Star", 3);
                PlayerPrefs.SetInt("GotThreeStar12", 1);
            }
        }
        // Levels 13 uses Level14 keys and GotThreeStar13. Example: Star 1 with Level14Star 2 fails
        // 2 < 1 and writes only Level14Unlock.
        if (PlayerPrefs.GetInt("Levels") == 13)
        {
            PlayerPrefs.SetInt("Level14Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar13") == 0 && PlayerPrefs.GetInt("Level14Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level14Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar13") == 0 && PlayerPrefs.GetInt("Level14Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level14Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level14Star", 3);
                PlayerPrefs.SetInt("GotThreeStar13", 1);
            }
        }
        // Levels 14 uses Level15 keys and GotThreeStar14. Example: Star 2 with skip on writes only
        // the unlock, even if Level15Star is still 0.
        if (PlayerPrefs.GetInt("Levels") == 14)
        {
            PlayerPrefs.SetInt("Level15Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar14") == 0 && PlayerPrefs.GetInt("Level15Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level15Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar14") == 0 && PlayerPrefs.GetInt("Level15Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level15Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level15Star", 3);
                PlayerPrefs.SetInt("GotThreeStar14", 1);
            }
        }
        // Levels 15 uses Level16 keys and GotThreeStar15. Example: Star 3 stores 3 and sets the
        // flag, after which Star 1 or 2 cannot touch Level16Star.
        if (PlayerPrefs.GetInt("Levels") == 15)
        {
            PlayerPrefs.SetInt("Level16Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar15") == 0 && PlayerPrefs.GetInt("Level16Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level16Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar15") == 0 && PlayerPrefs.GetInt("Level16Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level16Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level16Star", 3);
                PlayerPrefs.SetInt("GotThreeStar15", 1);
            }
        }
        // Levels 16 uses Level17 keys and GotThreeStar16. Example: Star 2 with Level17Star 0 goes
        // straight to 2, without passing through 1.
        if (PlayerPrefs.GetInt("Levels") == 16)
        {
            PlayerPrefs.SetInt("Level17Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar16") == 0 && PlayerPrefs.GetInt("Level17Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level17Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar16") == 0 && PlayerPrefs.GetInt("Level17Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level17Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level17Star", 3);
                PlayerPrefs.SetInt("GotThreeStar16", 1);
            }
        }
        // Levels 17 uses Level18 keys and GotThreeStar17. Example: Star 1, flag 0 and Level18Star
        // 0 stores 1.
        if (PlayerPrefs.GetInt("Levels") == 17)
        {
            PlayerPrefs.SetInt("Level18Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar17") == 0 && PlayerPrefs.GetInt("Level18Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level18Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar17") == 0 && PlayerPrefs.GetInt("Level18Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level18Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level18Star", 3);
                PlayerPrefs.SetInt("GotThreeStar17", 1);
            }
        }
        // Levels 18 uses Level19 keys and GotThreeStar18. Example: Star 2, flag 1 and Level19Star
        // 3 leaves everything except the unlock unchanged.
        if (PlayerPrefs.GetInt("Levels") == 18)
        {
            PlayerPrefs.SetInt("Level19Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar18") == 0 && PlayerPrefs.GetInt("Level19Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level19Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar18") == 0 && PlayerPrefs.GetInt("Level19Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level19Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level19Star", 3);
                PlayerPrefs.SetInt("GotThreeStar18", 1);
            }
        }
        // Levels 19 uses Level20 keys and GotThreeStar19. Example: Star 3 with skip on writes only
        // Level20Unlock, and the flag stays at its stored value.
        if (PlayerPrefs.GetInt("Levels") == 19)
        {
            PlayerPrefs.SetInt("Level20Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar19") == 0 && PlayerPrefs.GetInt("Level20Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level20Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar19") == 0 && PlayerPrefs.GetInt("Level20Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level20Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level20Star", 3);
                PlayerPrefs.SetInt("GotThreeStar19", 1);
            }
        }

        // Levels 20 uses Level21 keys and GotThreeStar20. Example: Star 2 with Level21Star 1
        // raises it to 2.
        if (PlayerPrefs.GetInt("Levels") == 20)
        {
            PlayerPrefs.SetInt("Level21Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar20") == 0 && PlayerPrefs.GetInt("Level21Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level21Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar20") == 0 && PlayerPrefs.GetInt("Level21Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level21Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level21Star", 3);
                PlayerPrefs.SetInt("GotThreeStar20", 1);
            }
        }

        // Levels 21 uses Level22 keys and GotThreeStar21. Example: Star 0 matches no case, so only
        // Level22Unlock is set.
        if (PlayerPrefs.GetInt("Levels") == 21)
        {
            PlayerPrefs.SetInt("Level22Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar21") == 0 && PlayerPrefs.GetInt("Level22Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level22Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar21") == 0 && PlayerPrefs.GetInt("Level22Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level22Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level22Star", 3);
                PlayerPrefs.SetInt("GotThreeStar21", 1);
            }
        }

        // Levels 22 uses Level23 keys and GotThreeStar22. Example: Star 1 with no saved
        // Level23Star reads 0 and stores 1.
        if (PlayerPrefs.GetInt("Levels") == 22)
        {
            PlayerPrefs.SetInt("Level23Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar22") == 0 && PlayerPrefs.GetInt("Level23Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level23Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar22") == 0 && PlayerPrefs.GetInt("Level23Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level23Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level23Star", 3);
                PlayerPrefs.SetInt("GotThreeStar22", 1);
            }
        }

        // Levels 23 uses Level24 keys and GotThreeStar23. Example: Star 3 with Level24Star 2
        // raises it to 3 and sets the flag.
        if (PlayerPrefs.GetInt("Levels") == 23)
        {
            PlayerPrefs.SetInt("Level24Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar23") == 0 && PlayerPrefs.GetInt("Level24Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level24Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar23") == 0 && PlayerPrefs.GetInt("Level24Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level24Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level24Star", 3);
                PlayerPrefs.SetInt("GotThreeStar23", 1);
            }
        }

        // Levels 24 uses Level25 keys and GotThreeStar24. Example: Star 2 when Level25Star is 2
        // fails 2 < 2, so nothing is written for the star.
        if (PlayerPrefs.GetInt("Levels") == 24)
        {
            PlayerPrefs.SetInt("Level25Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar24") == 0 && PlayerPrefs.GetInt("Level25Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level25Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar24") == 0 && PlayerPrefs.GetInt("Level25Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level25Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level25Star", 3);
                PlayerPrefs.SetInt("GotThreeStar24", 1);
            }
        }

        // Levels 25 uses Level26 keys and GotThreeStar25. Example: Star 1, flag 1 means the flag
        // test fails, so Level26Star keeps its stored value.
        if (PlayerPrefs.GetInt("Levels") == 25)
        {
            PlayerPrefs.SetInt("Level26Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar25") == 0 && PlayerPrefs.GetInt("Level26Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level26Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar25") == 0 && PlayerPrefs.GetInt("Level26Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level26Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level26Star", 3);
                PlayerPrefs.SetInt("GotThreeStar25", 1);
            }
        }

        // Levels 26 uses Level27 keys and GotThreeStar26. The unlock is repeated on every call, so
        // replaying level index 26 rewrites Level27Unlock to 1 with no other effect.
        if (PlayerPrefs.GetInt("Levels") == 26)
        {
            PlayerPrefs.SetInt("Level27Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar26") == 0 && PlayerPrefs.GetInt("Level27Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level27Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar26") == 0 && PlayerPrefs.GetInt("Level27Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level27Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level27Star", 3);
                PlayerPrefs.SetInt("GotThreeStar26", 1);
            }
        }

        // Levels 27 uses Level28 keys and GotThreeStar27. Example: Star 2 with skip off and
        // Level28Star 0 stores 2.
        if (PlayerPrefs.GetInt("Levels") == 27)
        {
            PlayerPrefs.SetInt("Level28Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar27") == 0 && PlayerPrefs.GetInt("Level28Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level28Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar27") == 0 && PlayerPrefs.GetInt("Level28Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level28Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level28Star", 3);
                PlayerPrefs.SetInt("GotThreeStar27", 1);
            }
        }

        // Levels 28 uses Level29 keys and GotThreeStar28. Example: Star 3 rewrites Level29Star to
        // 3 even if it was already 3.
        if (PlayerPrefs.GetInt("Levels") == 28)
        {
            PlayerPrefs.SetInt("Level29Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar28") == 0 && PlayerPrefs.GetInt("Level29Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level29Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar28") == 0 && PlayerPrefs.GetInt("Level29Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level29Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level29Star", 3);
                PlayerPrefs.SetInt("GotThreeStar28", 1);
            }
        }

        // Levels 29 uses Level30 keys and GotThreeStar29. Example: Star 1 with Level30Star 1 fails
        // 1 < 1, and only the unlock is written.
        if (PlayerPrefs.GetInt("Levels") == 29)
        {
            PlayerPrefs.SetInt("Level30Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar29") == 0 && PlayerPrefs.GetInt("Level30Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level30Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar29") == 0 && PlayerPrefs.GetInt("Level30Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level30Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level30Star", 3);
                PlayerPrefs.SetInt("GotThreeStar29", 1);
            }
        }

        // Levels 30 uses Level31 keys and GotThreeStar30. Example: Star 2 with flag 0 and
        // Level31Star 1 stores 2.
        if (PlayerPrefs.GetInt("Levels") == 30)
        {
            PlayerPrefs.SetInt("Level31Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar30") == 0 && PlayerPrefs.GetInt("Level31Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level31Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar30") == 0 && PlayerPrefs.GetInt("Level31Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level31Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level31Star", 3);
                PlayerPrefs.SetInt("GotThreeStar30", 1);
            }
        }

        // Levels 31 uses Level32 keys and GotThreeStar31. Example: Star 3 with skip on leaves
        // Level32Star and the flag untouched.
        if (PlayerPrefs.GetInt("Levels") == 31)
        {
            PlayerPrefs.SetInt("Level32Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar31") == 0 && PlayerPrefs.GetInt("Level32Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level32Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar31") == 0 && PlayerPrefs.GetInt("Level32Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level32Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level32Star", 3);
                PlayerPrefs.SetInt("GotThreeStar31", 1);
            }
        }

        // Levels 32 uses Level33 keys and GotThreeStar32. Example: Star 1 on a fresh key stores
        // Level33Star 1.
        if (PlayerPrefs.GetInt("Levels") == 32)
        {
            PlayerPrefs.SetInt("Level33Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar32") == 0 && PlayerPrefs.GetInt("Level33Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level33Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar32") == 0 && PlayerPrefs.GetInt("Level33Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level33Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level33Star", 3);
                PlayerPrefs.SetInt("GotThreeStar32", 1);
            }
        }

        // Levels 33 uses Level34 keys and GotThreeStar33. Example: after a three-star result, Star
        // 2 is blocked by GotThreeStar33 being 1.
        if (PlayerPrefs.GetInt("Levels") == 33)
        {
            PlayerPrefs.SetInt("Level34Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar33") == 0 && PlayerPrefs.GetInt("Level34Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level34Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar33") == 0 && PlayerPrefs.GetInt("Level34Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level34Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level34Star", 3);
                PlayerPrefs.SetInt("GotThreeStar33", 1);
            }
        }

        // Levels 34 uses Level35 keys and GotThreeStar34. Example: Star 2 with Level35Star 1
        // raises it to 2.
        if (PlayerPrefs.GetInt("Levels") == 34)
        {
            PlayerPrefs.SetInt("Level35Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar34") == 0 && PlayerPrefs.GetInt("Level35Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level35Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar34") == 0 && PlayerPrefs.GetInt("Level35Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level35Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level35Star", 3);
                PlayerPrefs.SetInt("GotThreeStar34", 1);
            }
        }

        // Levels 35 uses Level36 keys and GotThreeStar35. Example: any Star outside 1 to 3 writes
        // only Level36Unlock.
        if (PlayerPrefs.GetInt("Levels") == 35)
        {
            PlayerPrefs.SetInt("Level36Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar35") == 0 && PlayerPrefs.GetInt("Level36Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level36Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar35") == 0 && PlayerPrefs.GetInt("Level36Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level36Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level36Star", 3);
                PlayerPrefs.SetInt("GotThreeStar35", 1);
            }
        }

        // Levels 36 uses Level37 keys and GotThreeStar36. Example: Star 3 stores Level37Star 3 and
        // GotThreeStar36 1.
        if (PlayerPrefs.GetInt("Levels") == 36)
        {
            PlayerPrefs.SetInt("Level37Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar36") == 0 && PlayerPrefs.GetInt("Level37Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level37Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar36") == 0 && PlayerPrefs.GetInt("Level37Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level37Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level37Star", 3);
                PlayerPrefs.SetInt("GotThreeStar36", 1);
            }
        }

        // Levels 37 uses Level38 keys and GotThreeStar37. Example: Star 1 with Level38Star 3 keeps
        // 3.
        if (PlayerPrefs.GetInt("Levels") == 37)
        {
            PlayerPrefs.SetInt("Level38Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar37") == 0 && PlayerPrefs.GetInt("Level38Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level38Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar37") == 0 && PlayerPrefs.GetInt("Level38Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level38Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level38Star", 3);
                PlayerPrefs.SetInt("GotThreeStar37", 1);
            }
        }

        // Levels 38 uses Level39 keys and GotThreeStar38. Example: Star 2 with skip on leaves
        // Level39Star unchanged.
        if (PlayerPrefs.GetInt("Levels") == 38)
        {
            PlayerPrefs.SetInt("Level39Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar38") == 0 && PlayerPrefs.GetInt("Level39Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level39Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar38") == 0 && PlayerPrefs.GetInt("Level39Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level39Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level39Star", 3);
                PlayerPrefs.SetInt("GotThreeStar38", 1);
            }
        }

        // Levels 39 uses Level40 keys and GotThreeStar39. Example: Star 2 with Level40Star 0
        // stores 2.
        if (PlayerPrefs.GetInt("Levels") == 39)
        {
            PlayerPrefs.SetInt("Level40Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar39") == 0 && PlayerPrefs.GetInt("Level40Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level40Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar39") == 0 && PlayerPrefs.GetInt("Level40Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level40Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level40Star", 3);
                PlayerPrefs.SetInt("GotThreeStar39", 1);
            }
        }

        // Levels 40 uses Level41 keys and GotThreeStar40. Example: Star 3 with Level41Star 1 jumps
        // to 3 and sets the flag.
        if (PlayerPrefs.GetInt("Levels") == 40)
        {
            PlayerPrefs.SetInt("Level41Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar40") == 0 && PlayerPrefs.GetInt("Level41Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level41Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar40") == 0 && PlayerPrefs.GetInt("Level41Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level41Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level41Star", 3);
                PlayerPrefs.SetInt("GotThreeStar40", 1);
            }
        }

        // Levels 41 uses Level42 keys and GotThreeStar41. Example: Star 1 with flag 0 and
        // Level42Star 0 stores 1.
        if (PlayerPrefs.GetInt("Levels") == 41)
        {
            PlayerPrefs.SetInt("Level42Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar41") == 0 && PlayerPrefs.GetInt("Level42Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level42Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar41") == 0 && PlayerPrefs.GetInt("Level42Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level42Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level42Star", 3);
                PlayerPrefs.SetInt("GotThreeStar41", 1);
            }
        }

        // Levels 42 uses Level43 keys and GotThreeStar42. Example: Star 2 when Level43Star is 3
        // fails the < 2 test.
        if (PlayerPrefs.GetInt("Levels") == 42)
        {
            PlayerPrefs.SetInt("Level43Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar42") == 0 && PlayerPrefs.GetInt("Level43Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level43Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar42") == 0 && PlayerPrefs.GetInt("Level43Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level43Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level43Star", 3);
                PlayerPrefs.SetInt("GotThreeStar42", 1);
            }
        }

        // Levels 43 uses Level44 keys and GotThreeStar43. Example: Star 3 with skip off always
        // writes, whatever was stored.
        if (PlayerPrefs.GetInt("Levels") == 43)
        {
            PlayerPrefs.SetInt("Level44Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar43") == 0 && PlayerPrefs.GetInt("Level44Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level44Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar43") == 0 && PlayerPrefs.GetInt("Level44Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level44Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level44Star", 3);
                PlayerPrefs.SetInt("GotThreeStar43", 1);
            }
        }

        // Levels 44 uses Level45 keys and GotThreeStar44. Example: Star 1 with skip on sets only
        // Level45Unlock.
        if (PlayerPrefs.GetInt("Levels") == 44)
        {
            PlayerPrefs.SetInt("Level45Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar44") == 0 && PlayerPrefs.GetInt("Level45Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level45Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar44") == 0 && PlayerPrefs.GetInt("Level45Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level45Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level45Star", 3);
                PlayerPrefs.SetInt("GotThreeStar44", 1);
            }
        }

        // Levels 45 uses Level46 keys and GotThreeStar45. Example: Star 2 with Level46Star 1
        // stores 2.
        if (PlayerPrefs.GetInt("Levels") == 45)
        {
            PlayerPrefs.SetInt("Level46Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar45") == 0 && PlayerPrefs.GetInt("Level46Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level46Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar45") == 0 && PlayerPrefs.GetInt("Level46Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level46Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level46Star", 3);
                PlayerPrefs.SetInt("GotThreeStar45", 1);
            }
        }

        // Levels 46 uses Level47 keys and GotThreeStar46. Example: with the flag at 1, Star 1 and
        // Star 2 runs write only the unlock.
        if (PlayerPrefs.GetInt("Levels") == 46)
        {
            PlayerPrefs.SetInt("Level47Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar46") == 0 && PlayerPrefs.GetInt("Level47Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level47Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar46") == 0 && PlayerPrefs.GetInt("Level47Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level47Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level47Star", 3);
                PlayerPrefs.SetInt("GotThreeStar46", 1);
            }
        }

        // Levels 47 uses Level48 keys and GotThreeStar47. Example: Star 3 stores 3 and the flag
        // together.
        if (PlayerPrefs.GetInt("Levels") == 47)
        {
            PlayerPrefs.SetInt("Level48Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar47") == 0 && PlayerPrefs.GetInt("Level48Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level48Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar47") == 0 && PlayerPrefs.GetInt("Level48Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level48Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level48Star", 3);
                PlayerPrefs.SetInt("GotThreeStar47", 1);
            }
        }

        // Levels 48 uses Level49 keys and GotThreeStar48. Example: Star 1 with Level49Star 0
        // stores 1.
        if (PlayerPrefs.GetInt("Levels") == 48)
        {
            PlayerPrefs.SetInt("Level49Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar48") == 0 && PlayerPrefs.GetInt("Level49Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level49Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar48") == 0 && PlayerPrefs.GetInt("Level49Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level49Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level49Star", 3);
                PlayerPrefs.SetInt("GotThreeStar48", 1);
            }
        }

        // Levels 49 uses Level50 keys and GotThreeStar49. Example: Star 2 with Level50Star 2
        // leaves it unchanged.
        if (PlayerPrefs.GetInt("Levels") == 49)
        {
            PlayerPrefs.SetInt("Level50Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar49") == 0 && PlayerPrefs.GetInt("Level50Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level50Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar49") == 0 && PlayerPrefs.GetInt("Level50Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level50Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level50Star", 3);
                PlayerPrefs.SetInt("GotThreeStar49", 1);
            }
        }
        // Levels 50 uses Level51 keys and GotThreeStar50. Example: Star 3 with skip on changes
        // only Level51Unlock.
        if (PlayerPrefs.GetInt("Levels") == 50)
        {
            PlayerPrefs.SetInt("Level51Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar50") == 0 && PlayerPrefs.GetInt("Level51Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level51Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar50") == 0 && PlayerPrefs.GetInt("Level51Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level51Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level51Star", 3);
                PlayerPrefs.SetInt("GotThreeStar50", 1);
            }
        }
        // Levels 51 uses Level52 keys and GotThreeStar51. Example: Star 2 with Level52Star 0
        // stores 2.
        if (PlayerPrefs.GetInt("Levels") == 51)
        {
            PlayerPrefs.SetInt("Level52Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar51") == 0 && PlayerPrefs.GetInt("Level52Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level52Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar51") == 0 && PlayerPrefs.GetInt("Level52Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level52Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level52Star", 3);
                PlayerPrefs.SetInt("GotThreeStar51", 1);
            }
        }
        // Levels 52 uses Level53 keys and GotThreeStar52. Example: Star 1 with flag 1 writes no
        // star.
        if (PlayerPrefs.GetInt("Levels") == 52)
        {
            PlayerPrefs.SetInt("Level53Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar52") == 0 && PlayerPrefs.GetInt("Level53Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level53Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar52") == 0 && PlayerPrefs.GetInt("Level53Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level53Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level53Star", 3);
                PlayerPrefs.SetInt("GotThreeStar52", 1);
            }
        }
        // Levels 53 uses Level54 keys and GotThreeStar53. Example: Star 3 with Level54Star 0
        // stores 3.
        if (PlayerPrefs.GetInt("Levels") == 53)
        {
            PlayerPrefs.SetInt("Level54Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar53") == 0 && PlayerPrefs.GetInt("Level54Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level54Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar53") == 0 && PlayerPrefs.GetInt("Level54Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level54Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level54Star", 3);
                PlayerPrefs.SetInt("GotThreeStar53", 1);
            }
        }
        // Levels 54 uses Level55 keys and GotThreeStar54. Example: Star 2 with Level55Star 1
        // stores 2.
        if (PlayerPrefs.GetInt("Levels") == 54)
        {
            PlayerPrefs.SetInt("Level55Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar54") == 0 && PlayerPrefs.GetInt("Level55Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level55Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar54") == 0 && PlayerPrefs.GetInt("Level55Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level55Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level55Star", 3);
                PlayerPrefs.SetInt("GotThreeStar54", 1);
            }
        }
        // Levels 55 uses Level56 keys and GotThreeStar55. Example: Star 1 with Level56Star 2 keeps
        // 2.
        if (PlayerPrefs.GetInt("Levels") == 55)
        {
            PlayerPrefs.SetInt("Level56Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar55") == 0 && PlayerPrefs.GetInt("Level56Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level56Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar55") == 0 && PlayerPrefs.GetInt("Level56Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level56Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level56Star", 3);
                PlayerPrefs.SetInt("GotThreeStar55", 1);
            }
        }
        // Levels 56 uses Level57 keys and GotThreeStar56. Example: Star 3 with skip off stores 3
        // and sets the flag.
        if (PlayerPrefs.GetInt("Levels") == 56)
        {
            PlayerPrefs.SetInt("Level57Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar56") == 0 && PlayerPrefs.GetInt("Level57Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level57Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar56") == 0 && PlayerPrefs.GetInt("Level57Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level57Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level57Star", 3);
                PlayerPrefs.SetInt("GotThreeStar56", 1);
            }
        }
        // Levels 57 uses Level58 keys and GotThreeStar57. Example: Star 2 with skip on writes only
        // the unlock.
        if (PlayerPrefs.GetInt("Levels") == 57)
        {
            PlayerPrefs.SetInt("Level58Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar57") == 0 && PlayerPrefs.GetInt("Level58Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level58Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar57") == 0 && PlayerPrefs.GetInt("Level58Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level58Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level58Star", 3);
                PlayerPrefs.SetInt("GotThreeStar57", 1);
            }
        }
        // Levels 58 uses Level59 keys and GotThreeStar58. Example: Star 1 with a missing
        // Level59Star stores 1.
        if (PlayerPrefs.GetInt("Levels") == 58)
        {
            PlayerPrefs.SetInt("Level59Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar58") == 0 && PlayerPrefs.GetInt("Level59Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level59Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar58") == 0 && PlayerPrefs.GetInt("Level59Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level59Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level59Star", 3);
                PlayerPrefs.SetInt("GotThreeStar58", 1);
            }
        }
        // Levels 59 is the last index handled, using Level60 keys and GotThreeStar59. With Levels
        // at 60 or above, or negative, no block matches and the method writes nothing at all, not
        // even an unlock.
        if (PlayerPrefs.GetInt("Levels") == 59)
        {
            PlayerPrefs.SetInt("Level60Unlock", 1);
            if (PlayerPrefs.GetInt("Star") == 1 && PlayerPrefs.GetInt("GotThreeStar59") == 0 && PlayerPrefs.GetInt("Level60Star") < 1 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level60Star", 1);
            }
            if (PlayerPrefs.GetInt("Star") == 2 && PlayerPrefs.GetInt("GotThreeStar59") == 0 && PlayerPrefs.GetInt("Level60Star") < 2 && !PauseScrManager.SkipButtonStatus)
            {
                PlayerPrefs.SetInt("Level60Star", 2);
            }
            if (PlayerPrefs.GetInt("Star") == 3 && !PauseScrManager.SkipButtonStatus)
            {
                // Example: Star 3 with skip off stores Level60Star 3. The next line sets
                // GotThreeStar59 to 1, which blocks later one- and two-star writes for this level.
                PlayerPrefs.SetInt("Level60Star", 3);
                PlayerPrefs.SetInt("GotThreeStar59", 1);
            }
        }
    }
}

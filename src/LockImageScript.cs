/*
 * Hides the lock overlays on level-select entries for levels the player has unlocked, once, when
 * the object starts. Start reads 59 PlayerPrefs integer flags named LevelNUnlock, for N from 1 to
 * 59. For each flag equal to 1 it deactivates the lock object at index N-1 of the
 * inspector-assigned array. Nothing in this class writes those flags or re-activates a lock, so a
 * level unlocked while this object is alive shows its lock hidden only after Start runs again on a
 * fresh instance. Update is empty.
 */
using UnityEngine;

public class LockImageScript : MonoBehaviour {

    /// <summary>
    /// One lock overlay per level, ordered so index 0 belongs to level 1 and index 58 to level 59.
    /// Start indexes up to 58 with no length check, so the array needs at least 59 assigned
    /// entries. With a shorter array, the first unlocked level past its end throws
    /// IndexOutOfRangeException, and the remaining checks in Start are skipped. Entries beyond
    /// index 58 are never touched.
    /// </summary>
    public GameObject[] _Lock;



    // Use this for initialization
    void Start () {
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a level with no stored
        // flag keeps its lock visible. Only the exact value 1 counts as unlocked; any other stored
        // number, such as 2, also leaves the lock showing. Each check is independent: if
        // Level3Unlock is 1 but Level2Unlock is not, _Lock[2] is hidden while _Lock[1] stays
        // visible.
        if (PlayerPrefs.GetInt("Level1Unlock") == 1)
        {
            // SetActive(false) only hides the lock; the object stays in the scene, so other code
            // can still re-activate it.
            _Lock[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level2Unlock") == 1)
        {
            _Lock[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level3Unlock") == 1)
        {
            _Lock[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level4Unlock") == 1)
        {
            _Lock[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level5Unlock") == 1)
        {
            _Lock[4].SetActive(false);
        }
       
        // The pattern continues with the key number always one higher than the array index; for
        // example, Level6Unlock set to 1 deactivates _Lock[5].
        if (PlayerPrefs.GetInt("Level6Unlock") == 1)
        {
            _Lock[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level7Unlock") == 1)
        {
            _Lock[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level8Unlock") == 1)
        {
            _Lock[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level9Unlock") == 1)
        {
            _Lock[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level10Unlock") == 1)
        {
            _Lock[9].SetActive(false);
        }
      
        if (PlayerPrefs.GetInt("Level11Unlock") == 1)
        {
            _Lock[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level12Unlock") == 1)
        {
            _Lock[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level13Unlock") == 1)
        {
            _Lock[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level14Unlock") == 1)
        {
            _Lock[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level15Unlock") == 1)
        {
            _Lock[14].SetActive(false);
        }
      
        if (PlayerPrefs.GetInt("Level16Unlock") == 1)
        {
            _Lock[15].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level17Unlock") == 1)
        {
            _Lock[16].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level18Unlock") == 1)
        {
            _Lock[17].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level19Unlock") == 1)
        {
            _Lock[18].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level20Unlock") == 1)
        {
            _Lock[19].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level21Unlock") == 1)
        {
            _Lock[20].SetActive(false);
        }
      
        // Two-digit key numbers keep the same offset of one, so Level22Unlock maps to _Lock[21].
        if (PlayerPrefs.GetInt("Level22Unlock") == 1)
        {
            _Lock[21].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level23Unlock") == 1)
        {
            _Lock[22].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level24Unlock") == 1)
        {
            _Lock[23].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level25Unlock") == 1)
        {
            _Lock[24].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level26Unlock") == 1)
        {
            _Lock[25].SetActive(false);
        }
       
        if (PlayerPrefs.GetInt("Level27Unlock") == 1)
        {
            _Lock[26].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level28Unlock") == 1)
        {
            _Lock[27].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level29Unlock") == 1)
        {
            _Lock[28].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level30Unlock") == 1)
        {
            _Lock[29].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level31Unlock") == 1)
        {
            _Lock[30].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level32Unlock") == 1)
        {
            _Lock[31].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level33Unlock") == 1)
        {
            _Lock[32].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level34Unlock") == 1)
        {
            _Lock[33].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level35Unlock") == 1)
        {
            _Lock[34].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level36Unlock") == 1)
        {
            _Lock[35].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level37Unlock") == 1)
        {
            _Lock[36].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level38Unlock") == 1)
        {
            _Lock[37].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level39Unlock") == 1)
        {
            _Lock[38].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level40Unlock") == 1)
        {
            _Lock[39].SetActive(false);
        }


        if (PlayerPrefs.GetInt("Level41Unlock") == 1)
        {
            _Lock[40].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level42Unlock") == 1)
        {
            _Lock[41].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level43Unlock") == 1)
        {
            _Lock[42].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level44Unlock") == 1)
        {
            _Lock[43].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level45Unlock") == 1)
        {
            _Lock[44].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level46Unlock") == 1)
        {
            _Lock[45].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level47Unlock") == 1)
        {
            _Lock[46].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level48Unlock") == 1)
        {
            _Lock[47].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level49Unlock") == 1)
        {
            _Lock[48].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level50Unlock") == 1)
        {
            _Lock[49].SetActive(false);
        }


        if (PlayerPrefs.GetInt("Level51Unlock") == 1)
        {
            _Lock[50].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level52Unlock") == 1)
        {
            _Lock[51].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level53Unlock") == 1)
        {
            _Lock[52].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level54Unlock") == 1)
        {
            _Lock[53].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level55Unlock") == 1)
        {
            _Lock[54].SetActive(false);
        }


        if (PlayerPrefs.GetInt("Level56Unlock") == 1)
        {
            _Lock[55].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level57Unlock") == 1)
        {
            _Lock[56].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level58Unlock") == 1)
        {
            _Lock[57].SetActive(false);
        }

        // Level59Unlock maps to _Lock[58], the highest index this method reads. A 60th level needs
        // another block reading Level60Unlock and hiding _Lock[59], plus an array at least 60
        // long.
        if (PlayerPrefs.GetInt("Level59Unlock") == 1)
        {
            _Lock[58].SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}

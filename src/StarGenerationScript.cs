/*
 * Turns saved per-level star counts into visible star icons for sixty levels. On Start the
 * component stores itself in a static field, then runs three passes, one per star count. Each pass
 * reads integer keys named Level1Star through Level60Star from PlayerPrefs. A stored 1 shows a
 * level's first icon, 2 shows the first two, and 3 shows all three. Each pass tests for one exact
 * value, so at most one pass acts on a given level and the order of the passes does not change the
 * result. No shown code ever deactivates an icon, so one that is already active stays visible
 * whatever its stored count.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Start once before this object's first frame. Within this class, Start is the only
/// caller of the three passes.
/// </summary>
public class StarGenerationScript : MonoBehaviour {

	/// <summary>
	/// Holds the most recent instance whose Start has run. It stays null until then, so code that
	/// reads it earlier gets null. If several copies exist, the last Start to run overwrites the
	/// earlier assignments.
	/// </summary>
	public static StarGenerationScript instance;

	/// <summary>
	/// First-star icons, indexed by level number minus one: Level1Star drives element 0 and
	/// Level60Star drives element 59. All three passes use this array, so any level stored as 1, 2
	/// or 3 needs element level-1 present and assigned.
	/// </summary>
	public GameObject[] OneStar;
	/// <summary>
	/// Second-star icons, using the same index scheme. Only stored counts of 2 and 3 reach this
	/// array, so a level stored as 1 never reads it. Example: Level42Star = 2 reads TwoStar[41], so
	/// the array needs at least 42 elements.
	/// </summary>
	public GameObject[] TwoStar;
	/// <summary>
	/// Third-star icons, read only when a level's stored value is exactly 3. Elements are accessed
	/// only inside a matching branch. A short array therefore fails only when a level beyond its
	/// length holds a 3, and the resulting IndexOutOfRangeException stops the rest of that pass.
	/// </summary>
	public GameObject[] ThreeStar;

	/// <summary>
	/// Runs once. The passes only read PlayerPrefs, so the icons match the saved counts as they
	/// were at this moment. A later change to a saved count shows only if one of the public methods
	/// is called again.
	/// </summary>
	void Start () {
		// Assigned before the passes, so the reference is already set even if a pass throws
		// partway through on a missing array element.
		instance = this;
		// An exception in this pass, for example from an unassigned element, ends Start here, and
		// the two later passes do not run.
		OneStarMethod ();
		// This pass touches only levels stored as exactly 2. A level stored as 1 keeps whatever
		// the previous pass activated.
		TwoStarMethod ();
		// Each pass matches one exact value, so reordering these three calls leaves the same set
		// of icons active.
		ThreeStarMethod ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Handles levels whose stored value is exactly 1. PlayerPrefs.GetInt returns 0 for a key that
	/// was never saved, so an unplayed level matches none of the checks here or in the other
	/// passes. Stored values below 1 or above 3 also activate nothing.
	/// </summary>
	public void OneStarMethod()
	{
	// Every block has the same shape: it reads key LevelNStar, compares it with 1, and activates
	// OneStar[N-1]. Adding a level means adding a block in each pass, and the key number and the
	// index differ by one.
	if (PlayerPrefs.GetInt ("Level1Star") == 1) {
			OneStar [0].SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("Level2Star") == 1) {
			OneStar [1].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level3Star") == 1) {
			OneStar [2].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level4Star") == 1) {
			OneStar [3].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level5Star") == 1) {
			OneStar [4].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level6Star") == 1) {
			OneStar [5].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level7Star") == 1) {
			OneStar [6].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level8Star") == 1) {
			OneStar [7].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level9Star") == 1) {
			OneStar [8].SetActive (true);
		}

		// From here on the key suffix has two digits, with no zero padding. The mapping is still
		// number minus one, so Level10Star drives element 9.
		if (PlayerPrefs.GetInt ("Level10Star") == 1) {
			OneStar [9].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level11Star") == 1) {
			OneStar [10].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level12Star") == 1) {
			OneStar [11].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level13Star") == 1) {
			OneStar [12].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level14Star") == 1) {
			OneStar [13].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level15Star") == 1) {
			OneStar [14].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level16Star") == 1) {
			OneStar [15].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level17Star") == 1) {
			OneStar [16].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level18Star") == 1) {
			OneStar [17].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level19Star") == 1) {
			OneStar [18].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level20Star") == 1) {
			OneStar [19].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level21Star") == 1) {
			OneStar [20].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level22Star") == 1) {
			OneStar [21].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level23Star") == 1) {
			OneStar [22].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level24Star") == 1) {
			OneStar [23].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level25Star") == 1) {
			OneStar [24].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level26Star") == 1) {
			OneStar [25].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level27Star") == 1) {
			OneStar [26].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level28Star") == 1) {
			OneStar [27].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level29Star") == 1) {
			OneStar [28].SetActive (true);
		}

		// Example trace: if Level30Star holds 1, this block activates OneStar[29]. The blocks for
		// the same key in the other passes compare against 2 and 3 and skip it.
		if (PlayerPrefs.GetInt ("Level30Star") == 1) {
			OneStar [29].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level31Star") == 1) {
			OneStar [30].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level32Star") == 1) {
			OneStar [31].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level33Star") == 1) {
			OneStar [32].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level34Star") == 1) {
			OneStar [33].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level35Star") == 1) {
			OneStar [34].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level36Star") == 1) {
			OneStar [35].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level37Star") == 1) {
			OneStar [36].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level38Star") == 1) {
			OneStar [37].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level39Star") == 1) {
			OneStar [38].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level40Star") == 1) {
			OneStar [39].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level41Star") == 1) {
			OneStar [40].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level42Star") == 1) {
			OneStar [41].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level43Star") == 1) {
			OneStar [42].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level44Star") == 1) {
			OneStar [43].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level45Star") == 1) {
			OneStar [44].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level46Star") == 1) {
			OneStar [45].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level47Star") == 1) {
			OneStar [46].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level48Star") == 1) {
			OneStar [47].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level49Star") == 1) {
			OneStar [48].SetActive (true);
		}

		// Arrays are read by position only. The inspector order of each array must follow level
		// order, because nothing here checks which level an icon belongs to.
		if (PlayerPrefs.GetInt ("Level50Star") == 1) {
			OneStar [49].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level51Star") == 1) {
			OneStar [50].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level52Star") == 1) {
			OneStar [51].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level53Star") == 1) {
			OneStar [52].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level54Star") == 1) {
			OneStar [53].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level55Star") == 1) {
			OneStar [54].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level56Star") == 1) {
			OneStar [55].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level57Star") == 1) {
			OneStar [56].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level58Star") == 1) {
			OneStar [57].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level59Star") == 1) {
			OneStar [58].SetActive (true);
		}

		// The last block reads element 59, so OneStar needs at least 60 entries before every level
		// can show its icon. Any further elements are never touched here.
		if (PlayerPrefs.GetInt ("Level60Star") == 1) {
			OneStar [59].SetActive (true);
		}
	}

	/// <summary>
	/// Handles levels whose stored value is exactly 2 by activating both the first and the second
	/// icon of that level. The first icon is activated here as well because OneStarMethod acts only
	/// on a stored 1.
	/// </summary>
	public void TwoStarMethod()
	{
		// Example: when Level1Star = 2, OneStarMethod skipped it because 2 ≠ 1, so this block
		// alone turns on OneStar[0] and TwoStar[0].
		if (PlayerPrefs.GetInt ("Level1Star") == 2) {
			// The two activations run in order. If OneStar[0] is unassigned, the throw happens
			// before TwoStar[0] is reached.
			OneStar [0].SetActive (true);
			TwoStar [0].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level2Star") == 2) {
			OneStar [1].SetActive (true);
			TwoStar [1].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level3Star") == 2) {
			OneStar [2].SetActive (true);
			TwoStar [2].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level4Star") == 2) {
			OneStar [3].SetActive (true);
			TwoStar [3].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level5Star") == 2) {
			OneStar [4].SetActive (true);
			TwoStar [4].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level6Star") == 2) {
			OneStar [5].SetActive (true);
			TwoStar [5].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level7Star") == 2) {
			OneStar [6].SetActive (true);
			TwoStar [6].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level8Star") == 2) {
			OneStar [7].SetActive (true);
			TwoStar [7].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level9Star") == 2) {
			OneStar [8].SetActive (true);
			TwoStar [8].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level10Star") == 2) {
			OneStar [9].SetActive (true);
			TwoStar [9].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level11Star") == 2) {
			OneStar [10].SetActive (true);
			TwoStar [10].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level12Star") == 2) {
			OneStar [11].SetActive (true);
			TwoStar [11].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level13Star") == 2) {
			OneStar [12].SetActive (true);
			TwoStar [12].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level14Star") == 2) {
			OneStar [13].SetActive (true);
			TwoStar [13].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level15Star") == 2) {
			OneStar [14].SetActive (true);
			TwoStar [14].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level16Star") == 2) {
			OneStar [15].SetActive (true);
			TwoStar [15].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level17Star") == 2) {
			OneStar [16].SetActive (true);
			TwoStar [16].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level18Star") == 2) {
			OneStar [17].SetActive (true);
			TwoStar [17].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level19Star") == 2) {
			OneStar [18].SetActive (true);
			TwoStar [18].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level20Star") == 2) {
			OneStar [19].SetActive (true);
			TwoStar [19].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level21Star") == 2) {
			OneStar [20].SetActive (true);
			TwoStar [20].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level22Star") == 2) {
			OneStar [21].SetActive (true);
			TwoStar [21].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level23Star") == 2) {
			OneStar [22].SetActive (true);
			TwoStar [22].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level24Star") == 2) {
			OneStar [23].SetActive (true);
			TwoStar [23].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level25Star") == 2) {
			OneStar [24].SetActive (true);
			TwoStar [24].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level26Star") == 2) {
			OneStar [25].SetActive (true);
			TwoStar [25].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level27Star") == 2) {
			OneStar [26].SetActive (true);
			TwoStar [26].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level28Star") == 2) {
			OneStar [27].SetActive (true);
			TwoStar [27].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level29Star") == 2) {
			OneStar [28].SetActive (true);
			TwoStar [28].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level30Star") == 2) {
			OneStar [29].SetActive (true);
			TwoStar [29].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level31Star") == 2) {
			OneStar [30].SetActive (true);
			TwoStar [30].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level32Star") == 2) {
			OneStar [31].SetActive (true);
			TwoStar [31].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level33Star") == 2) {
			OneStar [32].SetActive (true);
			TwoStar [32].SetActive (true);

		}

		// Calling SetActive(true) on an object that is already active changes nothing. Running
		// this pass a second time therefore gives the same result.
		if (PlayerPrefs.GetInt ("Level34Star") == 2) {
			OneStar [33].SetActive (true);
			TwoStar [33].SetActive (true);

		}	

		if (PlayerPrefs.GetInt ("Level35Star") == 2) {
			OneStar [34].SetActive (true);
			TwoStar [34].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level36Star") == 2) {
			OneStar [35].SetActive (true);
			TwoStar [35].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level37Star") == 2) {
			OneStar [36].SetActive (true);
			TwoStar [36].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level38Star") == 2) {
			OneStar [37].SetActive (true);
			TwoStar [37].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level39Star") == 2) {
			OneStar [38].SetActive (true);
			TwoStar [38].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level40Star") == 2) {
			OneStar [39].SetActive (true);
			TwoStar [39].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level41Star") == 2) {
			OneStar [40].SetActive (true);
			TwoStar [40].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level42Star") == 2) {
			OneStar [41].SetActive (true);
			TwoStar [41].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level43Star") == 2) {
			OneStar [42].SetActive (true);
			TwoStar [42].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level44Star") == 2) {
			OneStar [43].SetActive (true);
			TwoStar [43].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level45Star") == 2) {
			OneStar [44].SetActive (true);
			TwoStar [44].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level46Star") == 2) {
			OneStar [45].SetActive (true);
			TwoStar [45].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level47Star") == 2) {
			OneStar [46].SetActive (true);
			TwoStar [46].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level48Star") == 2) {
			OneStar [47].SetActive (true);
			TwoStar [47].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level49Star") == 2) {
			OneStar [48].SetActive (true);
			TwoStar [48].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level50Star") == 2) {
			OneStar [49].SetActive (true);
			TwoStar [49].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level51Star") == 2) {
			OneStar [50].SetActive (true);
			TwoStar [50].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level52Star") == 2) {
			OneStar [51].SetActive (true);
			TwoStar [51].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level53Star") == 2) {
			OneStar [52].SetActive (true);
			TwoStar [52].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level54Star") == 2) {
			OneStar [53].SetActive (true);
			TwoStar [53].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level55Star") == 2) {
			OneStar [54].SetActive (true);
			TwoStar [54].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level56Star") == 2) {
			OneStar [55].SetActive (true);
			TwoStar [55].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level57Star") == 2) {
			OneStar [56].SetActive (true);
			TwoStar [56].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level58Star") == 2) {
			OneStar [57].SetActive (true);
			TwoStar [57].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level59Star") == 2) {
			OneStar [58].SetActive (true);
			TwoStar [58].SetActive (true);
		}

		// Final block of the second pass. TwoStar needs 60 elements before a count of 2 on Level60
		// can display.
		if (PlayerPrefs.GetInt ("Level60Star") == 2) {
			OneStar [59].SetActive (true);
			TwoStar [59].SetActive (true);
		}
	}

	/// <summary>
	/// Handles levels whose stored value is exactly 3 by activating all three icons of that level.
	/// It does not rely on the other passes, which skip a stored 3.
	/// </summary>
	public void ThreeStarMethod()
	{
		// Example: Level1Star = 3 fails the == 1 and == 2 checks in the other passes, so only this
		// block activates OneStar[0], TwoStar[0] and ThreeStar[0].
		if (PlayerPrefs.GetInt ("Level1Star") == 3) {
			OneStar [0].SetActive (true);
			TwoStar [0].SetActive (true);
			ThreeStar [0].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level2Star") == 3) {
			OneStar [1].SetActive (true);
			TwoStar [1].SetActive (true);
			ThreeStar [1].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level3Star") == 3) {
			OneStar [2].SetActive (true);
			TwoStar [2].SetActive (true);
			ThreeStar [2].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level4Star") == 3) {
			OneStar [3].SetActive (true);
			TwoStar [3].SetActive (true);
			ThreeStar [3].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level5Star") == 3) {
			OneStar [4].SetActive (true);
			TwoStar [4].SetActive (true);
			ThreeStar [4].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level6Star") == 3) {
			OneStar [5].SetActive (true);
			TwoStar [5].SetActive (true);
			ThreeStar [5].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level7Star") == 3) {
			OneStar [6].SetActive (true);
			TwoStar [6].SetActive (true);
			ThreeStar [6].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level8Star") == 3) {
			OneStar [7].SetActive (true);
			TwoStar [7].SetActive (true);
			ThreeStar [7].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level9Star") == 3) {
			OneStar [8].SetActive (true);
			TwoStar [8].SetActive (true);
			ThreeStar [8].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level10Star") == 3) {
			OneStar [9].SetActive (true);
			TwoStar [9].SetActive (true);
			ThreeStar [9].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level11Star") == 3) {
			OneStar [10].SetActive (true);
			TwoStar [10].SetActive (true);
			ThreeStar [10].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level12Star") == 3) {
			OneStar [11].SetActive (true);
			TwoStar [11].SetActive (true);
			ThreeStar [11].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level13Star") == 3) {
			OneStar [12].SetActive (true);
			TwoStar [12].SetActive (true);
			ThreeStar [12].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level14Star") == 3) {
			OneStar [13].SetActive (true);
			TwoStar [13].SetActive (true);
			ThreeStar [13].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level15Star") == 3) {
			OneStar [14].SetActive (true);
			TwoStar [14].SetActive (true);
			ThreeStar [14].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level16Star") == 3) {
			OneStar [15].SetActive (true);
			TwoStar [15].SetActive (true);
			ThreeStar [15].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level17Star") == 3) {
			OneStar [16].SetActive (true);
			TwoStar [16].SetActive (true);
			ThreeStar [16].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level18Star") == 3) {
			OneStar [17].SetActive (true);
			TwoStar [17].SetActive (true);
			ThreeStar [17].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level19Star") == 3) {
			OneStar [18].SetActive (true);
			TwoStar [18].SetActive (true);
			ThreeStar [18].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level20Star") == 3) {
			OneStar [19].SetActive (true);
			TwoStar [19].SetActive (true);
			ThreeStar [19].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level21Star") == 3) {
			OneStar [20].SetActive (true);
			TwoStar [20].SetActive (true);
			ThreeStar [20].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level22Star") == 3) {
			OneStar [21].SetActive (true);
			TwoStar [21].SetActive (true);
			ThreeStar [21].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level23Star") == 3) {
			OneStar [22].SetActive (true);
			TwoStar [22].SetActive (true);
			ThreeStar [22].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level24Star") == 3) {
			OneStar [23].SetActive (true);
			TwoStar [23].SetActive (true);
			ThreeStar [23].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level25Star") == 3) {
			OneStar [24].SetActive (true);
			TwoStar [24].SetActive (true);
			ThreeStar [24].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level26Star") == 3) {
			OneStar [25].SetActive (true);
			TwoStar [25].SetActive (true);
			ThreeStar [25].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level27Star") == 3) {
			OneStar [26].SetActive (true);
			TwoStar [26].SetActive (true);
			ThreeStar [26].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level28Star") == 3) {
			OneStar [27].SetActive (true);
			TwoStar [27].SetActive (true);
			ThreeStar [27].SetActive (true);
		}

		// Icons turned on here stay on if the saved value is later lowered and the passes are run
		// again, because no pass ever deactivates an icon.
		if (PlayerPrefs.GetInt ("Level29Star") == 3) {
			OneStar [28].SetActive (true);
			TwoStar [28].SetActive (true);
			ThreeStar [28].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level30Star") == 3) {
			OneStar [29].SetActive (true);
			TwoStar [29].SetActive (true);
			ThreeStar [29].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level31Star") == 3) {
			OneStar [30].SetActive (true);
			TwoStar [30].SetActive (true);
			ThreeStar [30].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level32Star") == 3) {
			OneStar [31].SetActive (true);
			TwoStar [31].SetActive (true);
			ThreeStar [31].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level33Star") == 3) {
			OneStar [32].SetActive (true);
			TwoStar [32].SetActive (true);
			ThreeStar [32].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level34Star") == 3) {
			OneStar [33].SetActive (true);
			TwoStar [33].SetActive (true);
			ThreeStar [33].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level35Star") == 3) {
			OneStar [34].SetActive (true);
			TwoStar [34].SetActive (true);
			ThreeStar [34].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level36Star") == 3) {
			OneStar [35].SetActive (true);
			TwoStar [35].SetActive (true);
			ThreeStar [35].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level37Star") == 3) {
			OneStar [36].SetActive (true);
			TwoStar [36].SetActive (true);
			ThreeStar [36].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level38Star") == 3) {
			OneStar [37].SetActive (true);
			TwoStar [37].SetActive (true);
			ThreeStar [37].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level39Star") == 3) {
			OneStar [38].SetActive (true);
			TwoStar [38].SetActive (true);
			ThreeStar [38].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level40Star") == 3) {
			OneStar [39].SetActive (true);
			TwoStar [39].SetActive (true);
			ThreeStar [39].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level41Star") == 3) {
			OneStar [40].SetActive (true);
			TwoStar [40].SetActive (true);
			ThreeStar [40].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level42Star") == 3) {
			OneStar [41].SetActive (true);
			TwoStar [41].SetActive (true);
			ThreeStar [41].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level43Star") == 3) {
			OneStar [42].SetActive (true);
			TwoStar [42].SetActive (true);
			ThreeStar [42].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level44Star") == 3) {
			OneStar [43].SetActive (true);
			TwoStar [43].SetActive (true);
			ThreeStar [43].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level45Star") == 3) {
			OneStar [44].SetActive (true);
			TwoStar [44].SetActive (true);
			ThreeStar [44].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level46Star") == 3) {
			OneStar [45].SetActive (true);
			TwoStar [45].SetActive (true);
			ThreeStar [45].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level47Star") == 3) {
			OneStar [46].SetActive (true);
			TwoStar [46].SetActive (true);
			ThreeStar [46].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level48Star") == 3) {
			OneStar [47].SetActive (true);
			TwoStar [47].SetActive (true);
			ThreeStar [47].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level49Star") == 3) {
			OneStar [48].SetActive (true);
			TwoStar [48].SetActive (true);
			ThreeStar [48].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level50Star") == 3) {
			OneStar [49].SetActive (true);
			TwoStar [49].SetActive (true);
			ThreeStar [49].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level51Star") == 3) {
			OneStar [50].SetActive (true);
			TwoStar [50].SetActive (true);
			ThreeStar [50].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level52Star") == 3) {
			OneStar [51].SetActive (true);
			TwoStar [51].SetActive (true);
			ThreeStar [51].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level53Star") == 3) {
			OneStar [52].SetActive (true);
			TwoStar [52].SetActive (true);
			ThreeStar [52].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level54Star") == 3) {
			OneStar [53].SetActive (true);
			TwoStar [53].SetActive (true);
			ThreeStar [53].SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level55Star") == 3) {
			OneStar [54].SetActive (true);
			TwoStar [54].SetActive (true);
			ThreeStar [54].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level56Star") == 3) {
			OneStar [55].SetActive (true);
			TwoStar [55].SetActive (true);
			ThreeStar [55].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level57Star") == 3) {
			OneStar [56].SetActive (true);
			TwoStar [56].SetActive (true);
			ThreeStar [56].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level58Star") == 3) {
			OneStar [57].SetActive (true);
			TwoStar [57].SetActive (true);
			ThreeStar [57].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level59Star") == 3) {
			OneStar [58].SetActive (true);
			TwoStar [58].SetActive (true);
			ThreeStar [58].SetActive (true);
		}

		// Last level handled. No key past Level60Star is read, so extra array elements beyond
		// index 59 are never affected.
		if (PlayerPrefs.GetInt ("Level60Star") == 3) {
			OneStar [59].SetActive (true);
			TwoStar [59].SetActive (true);
			ThreeStar [59].SetActive (true);
		}
	}
}

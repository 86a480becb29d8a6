/*
 * Keeps a pool of Level entries split into easy, medium and hard lists, spawns the chosen level's
 * prefab and tracks which tier is being played. reassignLevelInList fills the tiers from _levels
 * by index bounds, and checklevelState then drops the current level from the lowest non-empty
 * tier. Update restores normal time once a slowdown has run its course.
 */
using UnityEngine;
using System.Collections.Generic;

public enum eDifficulty{easy,medium,hard};
public class ArcadeLevelManager : MonoBehaviour {

	public eDifficulty edifficulty;
	public Level[] _levels;
	public Level _currentLevel;
	public int _currentLevelNumber;
	public static ArcadeLevelManager instance;
	public GameObject _table;
	public GameObject cokeClone;
	public List<Level> _easyLevellist = new List<Level>();
	public List<Level> _mediumLevellist = new List<Level>();
	public List<Level> _hardLevellist = new List<Level>();
	
	/// <summary>
	/// True means normal speed; clearing it starts the slowdown timer in Update.
	/// </summary>
	public bool isSlowDown = true;
	private float mfslowTimer;
	private float mfslowtimerValue = 0.5f;
	
	private int miblasticHeight = 20;
	/// <summary>
	/// Index bounds into _levels: easy takes [0, easy), medium [easy, medium), hard [medium, hard);
	/// a bound not above the one before leaves that tier empty.
	/// </summary>
	private int mimaxEasyRange = 60;
	private int mimaxmediumRange = 40;
	private int mimaxhardRange = 60;
	
	public int _maxeasyRange{
		get{
			return mimaxEasyRange;
		}
		set{
			mimaxEasyRange = value;
		}
	}
	public int _maxmediumRange{
		get{
			return mimaxmediumRange;
		}
		set{
			mimaxmediumRange = value;
		}
	}
	
	public int _maxhardRange{
		get{
			return mimaxhardRange;
		}
		set{
			mimaxhardRange = value;
		}
	}
	public float SlowTimer{
		get{
			return mfslowTimer;
		}
		set{
			mfslowTimer = value;
		}
		
	}
	
	void Awake()
	{
		instance = this;
		GameEventManager.GameStart += GameStart;
		GameEventManager.GameOver +=  GameOver;
	}
	
	// Update is called once per frame
	void Update () {
		if(!isSlowDown){
			mfslowTimer+=Time.deltaTime;
			// Time.deltaTime is scaled, so the 0.5 s counts slowed time; the timer is not reset
			// here, so SlowTimer has to be cleared to time another slowdown.
			if(mfslowTimer>mfslowtimerValue){
				Time.timeScale= 1;
				Time.fixedDeltaTime = 0.01f;
				isSlowDown = true;
			}
		}
	}
	
	public void AsignLevel(Level level){
		_currentLevel = level;
	// The level prefab is spawned at its own saved position, not relative to this object.
	cokeClone =  Instantiate(_currentLevel._levelPref, _currentLevel._levelPref.transform.position, Quaternion.identity) as GameObject;
		cokeClone.name="CokeCans";
		GameEventManager.ActiveObjectList.Add(cokeClone);
		GameEventManager.ActiveLevel.Add(cokeClone);
	}
	
	void GameStart()
	{
		GameEventManager.Pause += Pause;
		GameEventManager.Resume += Resume;
	}
	
	void Pause(){
		
	}
	
	void Resume(){
		
	}
	
	void GameOver()
	{
		
	}
	
	public void reassignLevelInList(){
		_easyLevellist.Clear();
		_mediumLevellist.Clear();
		_hardLevellist.Clear();
		for(int i =0; i <mimaxEasyRange;i++)
		{
			_easyLevellist.Add(_levels[i]);
		}
		
		for(int i =mimaxEasyRange; i <mimaxmediumRange;i++)
		{
			_mediumLevellist.Add(_levels[i]);
		}
		
		for(int i =mimaxmediumRange; i <mimaxhardRange;i++)
		{
			_hardLevellist.Add(_levels[i]);
		}
	}
	
	public void checklevelState()
	{
		Debug.Log("easyLevel");
		edifficulty = eDifficulty.easy;
		// Falls through to medium and hard only when the tier above is empty; e.g. easy holding
		// only the current level empties, and that level is then removed from medium.
		_easyLevellist.Remove(_currentLevel);
		if(_easyLevellist.Count == 0)
		{
			_mediumLevellist.Remove(_currentLevel);
			edifficulty = eDifficulty.medium;
			Debug.Log("MediumLevel");
			if(_mediumLevellist.Count == 0)
			{
				_hardLevellist.Remove(_currentLevel);
				edifficulty = eDifficulty.hard;
				
				Debug.Log("HardLevel");
				if(_hardLevellist.Count == 0)
				{
					Debug.Log("levelcompleted");
					// Refills hard from index 0 up to the hard bound, so later calls keep playing
					// from the hard tier.
					for(int i =0; i <mimaxhardRange;i++)
					{
						_hardLevellist.Add(_levels[i]);
					}
				}
			}
		}
	}
	
}

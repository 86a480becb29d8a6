/*
 * Acts as the scene's game controller: at load it reads coins and the saved level index to size
 * the ball allowance; on GameStart it subscribes Pause and Resume, spawns the first ball and
 * restores normal time. Update runs the delayed tutorial spawn and, once islevelUP is set, checks
 * 0.1 s later whether all balls are spent to show a watch-video page. Popups are made by cloning
 * one screen-manager prefab with a different default screen. Start must run before any ball
 * spawns, since it fetches the LevelManager2 the spawn writes to.
 */
using UnityEngine;
public enum eGameMode{TimeAttack,MoveAttack}
public class GameManager : MonoBehaviour {

	public eGameMode _egameMode;
	public GameObject _ballPrefab;
	public GameObject _ballClone;
	public GameObject _ballStand; 
	public GameObject _table;
	public GameObject ballStopper2;
	public Transform _levelParent;
	public bool _brotationConstraint;
	public Texture _aTexture;
	public Texture2D[] texture; 
	public static GameManager instance;
	public Vector3 _ballgeneratiolnPos;
	public GameObject _tutorialPref;
	public GameObject _tutorialClone;
	public GameObject _popupSubScrManager;
	public Vector3 _scorepopUpPos;
	public bool islevelUP;
	public float _gameOverWaitTime;
	public int _timeAttachHighScore;
	public int _moveattackHighScore;
	
	/// <summary>
	/// Applied as the x Euler angle of every new ball.
	/// </summary>
	private int minitialRotation = 270;
	/// <summary>
	/// These three replace _ballgeneratiolnPos in Start, so an inspector value for it is
	/// overwritten.
	/// </summary>
	private float mfballgenerationPosx = -3.35f;
	private float mfballgenerationPosy = -2.307547f;
	private float mfballgenerationPosz = 11.39143f;
	public bool isPause = true;
	private Vector3 minitialBallPos;
	private Ray ray;
	private RaycastHit hit;
	private float mfminAngle;
	private float mfmaxAngle;
	/// <summary>
	/// Default of 3 balls, changed by the saved level index in Start, reInitializeValue and
	/// lastBallGeneration.
	/// </summary>
	public int mitotalGameBall = 3;
	private int minumberOfBalls;
	private int numberOfDestroyedBall;
	private bool isIosDevice;
	private LevelManager2 levelManager2;
	public int miSore;
	public int miHighScore;
	public int miattempts;
	
	/// <summary>
	/// The tutorial spawns once the wait passes this; Start seeds the wait with mftutorialStartTime
	/// (1 s), so the first appears about 0.35 s after play begins, later ones 1.35 s after the
	/// reset to 0.
	/// </summary>
	private float mftutorialTime = 1.35f;
	private bool isBallthrough;
	private bool isTutorialStart = true;
	private float mfwaittime;
	private float mftutorialStartTime = 1f;
	private float mffixedtime = 0.01f;
	
	private float count;
	public GameObject _spawnPointForBlood;
	public static  bool _GameOverHappend=false;
	public int CoinValue;
	public static bool VideoPageStatus;
	public GameObject WatchVideoPage;
	public GameObject WatchVideoPage2;
	public GameObject pausebutton;
	public GameObject ShopPage;
	public GameObject ShopPage1;
	public GameObject Informationpage;
	public bool _GlasDestroyed=false;
	void Awake(){
		instance = this;
	
        instance.enabled = true;
         
        // Check first game open and set coin value to 10 if true 
        if (PlayerPrefs.GetInt("FirstGameOpen") == 0)
        {
            CoinValue = 10; 
            PlayerPrefs.SetInt("FirstGameOpen", 1);
			
        } else {
        
            // Later launches read the stored coins, which are 0 if CoinValue was never saved.
            CoinValue = PlayerPrefs.GetInt("CoinValue");
           
        }
        
       
     
	}
	
	// Use this for initialization
	void Start () {
		WatchVideoPage.SetActive(false);
		WatchVideoPage2.SetActive(false);
		// Level index sets the ball allowance: 0 to 19 and 60 up keep 3, 20 to 39 give 4, 40 to 59
		// give 5; e.g. index 25 yields 4.
		if(PlayerPrefs.GetInt("Levels") >=40 && PlayerPrefs.GetInt("Levels") <=59 ){
			mitotalGameBall =5;
			
		}
		if(PlayerPrefs.GetInt("Levels") >=20 && PlayerPrefs.GetInt("Levels") <=39 ){
			mitotalGameBall = 4;
			
		}
		miHighScore = PlayerPrefs.GetInt("GameHighScore");
		mfwaittime = mftutorialStartTime;
		GameEventManager.GameStart += GameStart;
		GameEventManager.GameOver += GameOver;
		_ballgeneratiolnPos.x = mfballgenerationPosx;
		_ballgeneratiolnPos.y = mfballgenerationPosy;
		_ballgeneratiolnPos.z = mfballgenerationPosz;
		isIosDevice = Application.platform == RuntimePlatform.IPhonePlayer ? true : false;
		// Must sit on this same GameObject; ball spawning assigns each new ball to it.
		levelManager2 = gameObject.GetComponent<LevelManager2>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Set by GameStart and lastBallGeneration so the tutorial timer ticks until the tutorial
		// prefab spawns.
		if(isBallthrough){
			tutorialGeneration();
		}
		
		if(islevelUP){
			_gameOverWaitTime+=Time.deltaTime;
			// Waits just over 0.1 s, about 7 frames at 60 fps, then checks once and clears
			// islevelUP whether or not a page was shown.
			if(_gameOverWaitTime >0.1f){
			if(NumberOfDestroyedBall>=TotalGameBall ){
				// A page appears only when every allowed ball is destroyed and no ball-platform
				// collision was recorded; the extra-ball status picks which of the two pages.
				if(!CokeHandler._collisonHappendBallPaltform){
					//check video page status and set active on or off accordingly
					if(WatchVideoGetBallPageScript.extraBallStatus){
						WatchVideoPage2.SetActive(true);
						VideoPageStatus = true;
					} else if(!WatchVideoGetBallPageScript.extraBallStatus){
						WatchVideoPage.SetActive(true);
						VideoPageStatus = true;
						
					}
				}
				}
			
				_gameOverWaitTime = 0;
				islevelUP = false;
			}
		}
		
		
	}
	
	public void LevelCompleteDecalaration(){
		Debug.Log("_collisonHappendBallPaltform ....here"+CokeHandler._collisonHappendBallPaltform);
		// Cans left means game over: the screen name is stored, GameOver fires and timeScale 0
		// freezes play until GameStart restores it.
		if(levelManager2._numberOFCans != 0){
				PlayerPrefs.SetString("Screen","GameOver");
				GameEventManager.TriggerGameOver();
				Time.timeScale = 0;
				
			}else if(GameObject.Find("LevelFinishScreen")==null&&levelManager2._numberOFCans == 0){
				
				
			// The Find check keeps the finish screen from being loaded again while one already
			// exists.
			GameObject.Find("ScreenManager").GetComponent<ScreenManager>().LoadScreen("LevelFinishScreen");
			
			Debug.Log("levelcompletepopup4");
			}
	}
	public int NumberOFBalls{
		get{
			return minumberOfBalls;
		}
		set{
			minumberOfBalls = value;
		}
		
	}
	
	public int NumberOfDestroyedBall{
		get{
			return numberOfDestroyedBall;
		}
		set{
			numberOfDestroyedBall = value;
		}
		
	}
	
	public int GameScore{
		get{
			return miSore;
			
		}
		set{
			miSore = value;
		}
	}
	
	public int GameHighScore{
		get{
			return miHighScore;
			
		}
		set{
			miHighScore = value;
		}
	}
	
	public int Attempts{
		get{
			return miattempts;
			
		}
		set{
			miattempts = value;
		}
	}
	
	
	public int TotalGameBall{
		get{
			return mitotalGameBall;
			
		}
		set{
			mitotalGameBall = value;
		}
	}
	
	public float TutorialWaitTime{
		get{
			return mfwaittime;
		}
		set{
			mfwaittime = value;
		}
	}
	/// <summary>
	/// 0 selects TimeAttack, 1 MoveAttack; any other value leaves the mode as it was.
	/// </summary>
	public void GameMode(int i){ 
		switch(i){
		case 0:
			_egameMode = eGameMode.TimeAttack;
		
			break;
		case 1:
			_egameMode = eGameMode.MoveAttack;
			break;
		
		}
	}
	
	public void NewBallGeneration(){
		// Only MoveAttack spawns here; TimeAttack does nothing.
		switch(_egameMode){
		case eGameMode.MoveAttack:
		{islevelUP = false;
			// The count is not advanced here, so spawning stops only once other code raises
			// NumberOFBalls to TotalGameBall.
			if(minumberOfBalls<instance.TotalGameBall){
				
				_ballClone = Instantiate(_ballPrefab,_ballgeneratiolnPos,Quaternion.identity) as GameObject;
				levelManager2._ball = _ballClone;
				
				Vector3 rotation = _ballClone.transform.eulerAngles;
				
				rotation.x = minitialRotation;
				_ballClone.transform.eulerAngles = rotation;
				
				// Random.Range with ints excludes the upper bound, picking index 0 to 3, so
				// texture needs at least four entries.
				_ballClone.GetComponent<Renderer>().material.mainTexture = texture[Random.Range(0,4)];
			
				
				GameEventManager.ActiveObjectList.Add(_ballClone);
				
				ballStopper2.GetComponent<Collider>().enabled = false;
				
			}
			break;}
		default :{
			break;}
		}
	}
	
	void GameStart(){
		NumberOFBalls = 0;
		GameEventManager.Pause += Pause;
		GameEventManager.Resume += Resume;
		isBallthrough = true;
		isTutorialStart = true;
		NewBallGeneration();
		// Restores time after a game over set timeScale to 0, and fixes the physics step at 0.01
		// s.
		Time.timeScale = 1;
		Time.fixedDeltaTime = mffixedtime;
		
	}
	
	
	
	void GameOver(){
		// Clearing isTutorialStart stops a pending tutorial from spawning after the game ends.
		isTutorialStart = false;
		if(_tutorialClone!=null){
			Destroy(_tutorialClone.gameObject);
		}
		if(_ballClone != null)
		{
			_ballClone.GetComponent<MouseDrag>().enabled = false;
			_ballClone.GetComponent<MouseDrag>()._isConstraint = false;
		}
		
	}
	
	public void Pause(){
		isPause = false;
		// Resume clears this flag too, so a tutorial not yet spawned never appears after a pause.
		isTutorialStart = false;
		// Disabling CounterScript stops its Update, so the countdown halts.
		gameObject.GetComponent<CounterScript>().enabled = false;
		if(GameObject.Find("VerticalMove")!=null)
		{
			GameObject.Find("VerticalMove").GetComponent<ObstacleMove>().enabled = false;
		}
		if(_ballClone != null)
		{
			_ballClone.GetComponent<SwipeHandler3>().enabled = false;
			_ballClone.GetComponent<MouseDrag>().enabled = false;
			_ballClone.GetComponent<MouseDrag>()._isConstraint = false;
		}
			
	}
	
	void Resume(){
		isPause = true;
		isTutorialStart = false;
		gameObject.GetComponent<CounterScript>().enabled = true;
		if(GameObject.Find("VerticalMove")!=null)
		{
			GameObject.Find("VerticalMove").GetComponent<ObstacleMove>().enabled = true;
		}
		
		if(_ballClone != null)
		{
			_ballClone.GetComponent<SwipeHandler3>().enabled = true;
			_ballClone.GetComponent<MouseDrag>().enabled = true;
			_ballClone.GetComponent<MouseDrag>()._isConstraint = true;
		}
			
	}
	
	void TableRotation(){
		if(!_brotationConstraint){
			if(isIosDevice){
				// Only touches inside a band around mid-screen count; with a screen 960 pixels
				// high the band spans y 330 to 430.
				Rect screenTouch = new Rect(0f,Screen.height/2-150f,Screen.width,100f);
				for (int i = 0; i< Input.touchCount;i++){
					Touch touch = Input.touches[i];
					if(touch.phase == TouchPhase.Began && screenTouch.Contains(touch.position)){
						mfminAngle = touch.position.x;
						Debug.Log("minAngle"+mfminAngle);
					} else if(touch.phase == TouchPhase.Moved && screenTouch.Contains(touch.position)){
						mfmaxAngle = touch.position.x;
						Debug.Log("maxAngle"+mfmaxAngle);
					}
					if (touch.phase == TouchPhase.Ended)
					{
						// On release the start x takes the last dragged x, so the next drag
						// measures from there.
						mfminAngle = mfmaxAngle;
					}
				}
				} else {
					Rect screenTouch = new Rect(0f,Screen.height/2-170,Screen.width,150f);
					if (Input.GetMouseButtonDown(0) && screenTouch.Contains(Input.mousePosition))
					{
						mfminAngle =Input.mousePosition.x;
					}else if(Input.GetMouseButton(0) && screenTouch.Contains(Input.mousePosition)){
						mfmaxAngle = Input.mousePosition.x;
					} else if(Input.GetMouseButtonUp(0))
					{
						mfminAngle = mfmaxAngle; 
						
					}
				}
			}
		}
	
	/// <summary>
	/// Resets score, attempts and ball allowance with the same level rule as Start, and sets the
	/// countdown to 60 s; CounterScript.instance must already exist.
	/// </summary>
	public void reInitializeValue()
	{
		miSore = 0;
		miattempts = 0;
		mitotalGameBall = 3;
		
		if(PlayerPrefs.GetInt("Levels") >=40 && PlayerPrefs.GetInt("Levels") <=59 ){
			mitotalGameBall =5 ;
			
		}
		if(PlayerPrefs.GetInt("Levels") >=20 && PlayerPrefs.GetInt("Levels") <=39 ){
			mitotalGameBall = 4;
			
		}
		CounterScript.instance.GameTime = 60;
	}
	
	public void tutorialGeneration(){
		
		
		
			// Spawns the tutorial once, then clears both flags and the wait so it does not repeat
			// until they are set again.
			if(isTutorialStart){
				mfwaittime+=Time.deltaTime;
				if(mfwaittime > mftutorialTime && isTutorialStart){
					_tutorialClone = Instantiate(_tutorialPref,_tutorialPref.transform.position,Quaternion.identity) as GameObject;
					isTutorialStart = false;
					isBallthrough = false;
					mfwaittime = 0;
					
				}
			}
	}
	
	public void scorePopUp(){
		if(GameObject.Find("ScoreText")!=null){
			if(GameObject.Find("ScoreText").GetComponent<ScoreScalling>()!=null){
				GameObject.Find("ScoreText").GetComponent<ScoreScalling>().BeginAnimation();
			}
		}
		// Popups take the x of _scorepopUpPos but the prefab's own y and z.
		GameObject popupPrefab = Instantiate(_popupSubScrManager,new Vector3(_scorepopUpPos.x,_popupSubScrManager.transform.position.y,_popupSubScrManager.transform.position.z),Quaternion.identity) as GameObject;
		
		if(popupPrefab != null){
			_GlasDestroyed = true;
			popupPrefab.GetComponent<ScreenManager>().defaultScreen = "ScorePopUPs";
		}
	}
	
	public void LevelUpPopUp(){
		GameObject popupPrefab = Instantiate(_popupSubScrManager,new Vector3(_scorepopUpPos.x,_popupSubScrManager.transform.position.y,_popupSubScrManager.transform.position.z),Quaternion.identity) as GameObject;
		
		if(popupPrefab != null){
			popupPrefab.GetComponent<ScreenManager>().defaultScreen = "LevelUPPopUp";
		}
	}
	
	public void ExtraBallPOpUp(){
		GameObject popupPrefab = Instantiate(_popupSubScrManager,new Vector3(_scorepopUpPos.x,_popupSubScrManager.transform.position.y,_popupSubScrManager.transform.position.z),Quaternion.identity) as GameObject;
		
		if(popupPrefab != null){
			popupPrefab.GetComponent<ScreenManager>().defaultScreen = "ExtraBallPopUp";
		}
	}
	
	public void ExtraTimePOpUp(){
		GameObject popupPrefab = Instantiate(_popupSubScrManager,new Vector3(_scorepopUpPos.x,_popupSubScrManager.transform.position.y,_popupSubScrManager.transform.position.z),Quaternion.identity) as GameObject;
		
		if(popupPrefab != null){
			popupPrefab.GetComponent<ScreenManager>().defaultScreen = "ExtraTimePopUp";
		}
	}
	
	/// <summary>
	/// Grants one ball above the normal allowance for the level tier: 0 to 19 gives 4, 20 to 39
	/// gives 5, 40 to 59 gives 6; other indices keep the current total.
	/// </summary>
	public void lastBallGeneration(){
		
		if(PlayerPrefs.GetInt("Levels") >=0 && PlayerPrefs.GetInt("Levels") <=19){
			mitotalGameBall = 4;
			
		}
		if(PlayerPrefs.GetInt("Levels") >=20 && PlayerPrefs.GetInt("Levels") <=39 ){
			mitotalGameBall = 5;
			
		}
		if(PlayerPrefs.GetInt("Levels") >=40 && PlayerPrefs.GetInt("Levels") <=59 ){
			mitotalGameBall = 6;
			
		}
		{
				
				// Unlike NewBallGeneration this spawns regardless of game mode and balls already
				// used.
				_ballClone = Instantiate(_ballPrefab,_ballgeneratiolnPos,Quaternion.identity) as GameObject;
				levelManager2._ball = _ballClone;
				
				Vector3 rotation = _ballClone.transform.eulerAngles;
				
				rotation.x = minitialRotation;
				_ballClone.transform.eulerAngles = rotation;
				
				_ballClone.GetComponent<Renderer>().material.mainTexture = texture[Random.Range(0,4)];
			
				
				GameEventManager.ActiveObjectList.Add(_ballClone);
				
				ballStopper2.GetComponent<Collider>().enabled = false;
				// Update then calls tutorialGeneration again, but it spawns only if
				// isTutorialStart is still true.
				isBallthrough= true;
				
			}
	}
	
}

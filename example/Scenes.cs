/*
 * The game's two scenes, built in code on the engine stand-in as Unity would load them from its
 * scene files: scene 0 the loading, scene 1 the game (its managers, uGUI pages, screen prefabs,
 * camera, sound and floor). Art, sound and textures are blank placeholders; the names and
 * components are the ones the scripts look for.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes that Player.Start registers, Loading as index 0 and Game as index 1. Each
/// method only creates objects and sets fields; EngineHost.Build sends Awake to the new behaviours
/// once the outermost build returns.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Sizes the arcade level list and the level screen's three star arrays at 60. The lock array
	/// gets 59, as the first level has no lock.
	/// </summary>
	const int LevelCount = 60;
	/// <summary>
	/// Three cans a level, in a row at x -1, 0 and 1.
	/// </summary>
	const int CansPerLevel = 3;

	public static void Loading()
	{
		// The loading scene is this one object and its LoadingScript.
		Obj("Loading").AddComponent<LoadingScript>();
	}

	// Made in this order: the Awake of later objects reads earlier ones (GameManager.instance first).
	public static void Game()
	{
		// GameManager, LevelManager2, CounterScript and ArcadeLevelManager share one object, so a
		// GetComponent from any of them finds the others.
		GameObject manager = Obj("GameManager");
		GameManager game = manager.AddComponent<GameManager>();
		LevelManager2 levels = manager.AddComponent<LevelManager2>();
		manager.AddComponent<CounterScript>();
		ArcadeLevelManager arcade = manager.AddComponent<ArcadeLevelManager>();
		// Slot i holds the Level component of prefab Level(i+1): slot 0 is Level1, slot 59 is
		// Level60.
		arcade._levels = new Level[LevelCount];
		for (int i = 0; i < LevelCount; i++)
		{
			arcade._levels[i] = LevelOf(i);
		}
		// The ball is kept only as a prefab template. Its behaviours never get messages; only a
		// clone of it is a live ball.
		game._ballPrefab = Ball();
		// Unlike the ball, BallStopper2 stays a scene object under the manager, so its BoxCollider
		// is present from the start.
		game.ballStopper2 = Obj("BallStopper2", manager);
		game.ballStopper2.AddComponent<BoxCollider>();
		game.texture = new Texture2D[] { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
		game._tutorialPref = Obj("Tutorial");
		// The tutorial object gets a Destroy with _fDelay 2 and is then marked a prefab, so it
		// serves only as a template.
		game._tutorialPref.AddComponent<Destroy>()._fDelay = 2f;
		EngineHost.Prefab(game._tutorialPref);
		game._popupSubScrManager = PopUps();
		// Pages returns the Canvas, a scene root, which Player.Show lists after the screen
		// managers.
		GameObject canvas = Pages(game);

		GameObject screens = Obj("ScreenManager");
		ScreenManager screenManager = screens.AddComponent<ScreenManager>();
		// On Start, ScreenManager clones the prefab of this name from _screens under itself.
		screenManager.defaultScreen = "LoadingScreen";
		screenManager._screens = Screens();
		// LevelManager2 is given the object, not its ScreenManager component.
		levels._screenManagerObj = screens;

		GameObject number = Obj("ShowLevelNumber", canvas);
		// The level number is a uGUI Text on the same object as ShowLevelNumber, under the Canvas.
		number.AddComponent<ShowLevelNumber>().levelnumber = number.AddComponent<Text>();

		GameObject camera = Obj("Main Camera");
		CameraResolutionScript resolution = camera.AddComponent<CameraResolutionScript>();
		resolution.camview = camera.AddComponent<Camera>();
		resolution.enviorment = Obj("Enviorment");

		SoundManager sound = Obj("SoundManager").AddComponent<SoundManager>();
		// SoundManager.Clip finds clips by name, so these four names are the only ones PlayBGMusic
		// and PlaySFX can sound. Any other name gives a null clip.
		sound._clips = new AudioClip[] { new AudioClip { name = "MenuTune" }, new AudioClip { name = "GameTune" }, new AudioClip { name = "sfx-click" }, new AudioClip { name = "clapSound" } };

		GameObject floor = Obj("Baseplane");
		// The floor is both named and tagged Baseplane.
		floor.tag = "Baseplane";
		floor.AddComponent<BoxCollider>();
	}

	// A level: the prefab of its cans (CokeHandler counts each in and takes it down when hit).
	static Level LevelOf(int index)
	{
		// Cans1 to Cans60: one cans template per level, with its cans as children.
		GameObject cans = Obj("Cans" + (index + 1));
		for (int i = 0; i < CansPerLevel; i++)
		{
			GameObject can = Obj("Can" + (i + 1), cans);
			// Example: i = 0 gives x -1 and i = 2 gives x 1. All three stand at z 20.
			can.transform.position = new Vector3(i - 1f, 0f, 20f);
			can.AddComponent<CokeHandler>();
			// The Rigidbody is what puts a cloned cans group among the bodies that Player.Show
			// prints.
			can.AddComponent<Rigidbody>();
			can.AddComponent<BoxCollider>();
		}
		GameObject level = Obj("Level" + (index + 1));
		// Prefab marks the cans tree and returns it, so _levelPref points at the template itself.
		level.AddComponent<Level>()._levelPref = EngineHost.Prefab(cans);
		EngineHost.Prefab(level);
		// The level object is marked a prefab too, so the arcade list holds components of
		// templates.
		return level.GetComponent<Level>();
	}

	static GameObject Ball()
	{
		GameObject ball = Obj("Ball");
		ball.tag = "ball";
		ball.AddComponent<MeshRenderer>();
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<SphereCollider>();
		ball.AddComponent<SwipeHandler3>();
		// MouseDrag reads SwipeHandler3 on its own object, so both sit on the ball. _isConstraint
		// keeps the drag within 0.6 units of the starting x.
		ball.AddComponent<MouseDrag>()._isConstraint = true;
		return EngineHost.Prefab(ball);
	}

	static GameObject PopUps()
	{
		// Each popup screen is its own root template, not a child, so the popup ScreenManager
		// clones one at a time under itself.
		GameObject popups = Obj("PopUpScreenManager");
		List<GameObject> screens = new List<GameObject>();
		foreach (string name in new string[] { "ScorePopUPs", "LevelUPPopUp", "ExtraBallPopUp", "ExtraTimePopUp" })
		{
			GameObject screen = Obj(name);
			screen.AddComponent<PopUpItemManager>();
			screens.Add(EngineHost.Prefab(screen));
		}
		// defaultScreen is left unset, so this manager's Start matches no screen and shows nothing
		// until LoadScreen gets a name.
		popups.AddComponent<ScreenManager>()._screens = screens.ToArray();
		return EngineHost.Prefab(popups);
	}

	// The uGUI pages under the Canvas: the two out-of-balls pages, the shop, the information page
	// and the store, with their buttons wired to the scripts' public methods.
	static GameObject Pages(GameManager game)
	{
		GameObject canvas = Obj("Canvas");
		// Each page script's click methods become listeners of child buttons, which
		// EngineHost.Click invokes while the button is enabled.
		game.WatchVideoPage = Obj("WatchVideoPage", canvas);
		WatchVideoGetBallPageScript getBall = game.WatchVideoPage.AddComponent<WatchVideoGetBallPageScript>();
		Button(game.WatchVideoPage, "VideoButton", getBall.VideoButtonClicked);
		Button(game.WatchVideoPage, "CloseButton", getBall.CloseButtonClicked);
		game.WatchVideoPage2 = Obj("WatchVideoPage2", canvas);
		WatchVideoClearLevelScript clear = game.WatchVideoPage2.AddComponent<WatchVideoClearLevelScript>();
		Button(game.WatchVideoPage2, "VideoButton2", clear.VideoButtonClicked);
		Button(game.WatchVideoPage2, "CloseButton2", clear.CloseButtonClicked);
		// Both out-of-balls pages are hidden after wiring. Player.Show skips inactive pages, and
		// EngineHost.Click ignores objects that are not active in the hierarchy.
		game.WatchVideoPage.SetActive(false);
		game.WatchVideoPage2.SetActive(false);

		// The shop page is the only Canvas page left active; the information and store pages start
		// hidden.
		game.ShopPage = Obj("ShopPage", canvas);
		ShopPageScript shop = game.ShopPage.AddComponent<ShopPageScript>();
		shop.CoinValueTxt = Text(game.ShopPage, "CoinValueTxt");
		Button(game.ShopPage, "ShopBackButton", shop.BackButtonClicked);
		Button(game.ShopPage, "ShopVideoButton", shop.VideoButtonClicked);
		Packs(game.ShopPage, shop.OnClickBuyButton);

		game.Informationpage = Obj("Informationpage", canvas);
		InformationPage(game.Informationpage);
		game.Informationpage.SetActive(false);

		game.ShopPage1 = Obj("StorePage", canvas);
		ShopPage1Script store = game.ShopPage1.AddComponent<ShopPage1Script>();
		store.CoinValueTxt1 = Text(game.ShopPage1, "CoinValueTxt1");
		store.InformationPage = game.Informationpage;
		Button(game.ShopPage1, "StoreBackButton", store.BackButtonClicked1);
		Button(game.ShopPage1, "StoreVideoButton", store.VideoButtonClicked);
		Packs(game.ShopPage1, store.OnClickBuyButton);
		game.ShopPage1.SetActive(false);
		return canvas;
	}

	/// <summary>
	/// Adds Dollar1Button to Dollar3Button. pack is declared inside the loop, so each listener
	/// passes its own button. Shop and store share these names, so a click by name reaches
	/// whichever active one Player.Active meets first.
	/// </summary>
	static void Packs(GameObject page, System.Action<GameObject> buy)
	{
		for (int i = 1; i <= 3; i++)
		{
			GameObject pack = Obj("Dollar" + i + "Button", page);
			pack.AddComponent<Button>().onClick.AddListener(() => buy(pack));
		}
	}

	// The page of levels 21 to 60 (also the InfomationScreen screen): ball counts, coins, the
	// watch-video hint, and buttons for play, video, shop and back.
	static void InformationPage(GameObject page)
	{
		// Called for both the Canvas Informationpage and the InfomationScreen screen, so each gets
		// its own script and children.
		InfomationScreenScript info = page.AddComponent<InfomationScreenScript>();
		info.Line1Txt = Text(page, "Line1Txt");
		info.Line2Txt = Text(page, "Line2Txt");
		info.Line3Txt = Text(page, "Line3Txt");
		info.CoinTxt = Text(page, "CoinTxt");
		// Only this text starts filled. The empty ones print as their name alone in Player.Show.
		info.InfoForWatchVideo = Text(page, "InfoForWatchVideo", "Not enough coins: watch a video");
		info.Info1 = Hidden(Obj("Info1", page));
		info.Info2 = Hidden(Obj("Info2", page));
		Button(page, "PlayButton", info.PlayButtonClicked);
		Button(page, "InfoVideoButton", info.VideoButtonClicked);
		Button(page, "ShopButton", info.ShopButtonClicked);
		Button(page, "InfoBackButton", info.BackButtonClicked);
	}

	// The screen prefabs that src/ loads by name.
	static GameObject[] Screens()
	{
		// LoadScreen clones every entry whose name matches and keeps the last one as current. Each
		// name appears once in this list.
		List<GameObject> screens = new List<GameObject>();

		GameObject loading = Obj("LoadingScreen");
		loading.AddComponent<LoadigScreen>();
		screens.Add(loading);

		GameObject menu = Obj("MainMenuScreen");
		MainMenuScrManager main = menu.AddComponent<MainMenuScrManager>();
		main.Ladder = Obj("Ladder", menu);
		main.Ladder.AddComponent<Animation>();
		main.GetCointxtHide1 = Obj("GetCointxtHide1", menu);
		main.CoinTxt = Label(main.GetCointxtHide1, "CoinTxt");
		main.GetCoinTxt2 = Obj("GetCoinTxt2", menu);
		Item(main.GetCoinTxt2, "PlusButton");
		main.PlayButtonHide = Obj("PlayButtonHide", menu);
		Item(main.PlayButtonHide, "MoveAttack");
		Item(main.PlayButtonHide, "TimeAttack");
		main.WatchVideoButtonHide = Obj("WatchVideoButtonHide", menu);
		Item(main.WatchVideoButtonHide, "WatchVideo");
		main.SettingButtonHide = Obj("SettingButtonHide", menu);
		main.SettingsBtn = Item(main.SettingButtonHide, "Settings");
		main.LeaderBordButtonHide = Obj("LeaderBordButtonHide", menu);
		main._HighScoreBtn = Item(main.LeaderBordButtonHide, "MoreGames");
		// RemoveAds is a clickable item, while _RemoveAdsBtn is a separate plain object without a
		// GUIItem.
		Item(menu, "RemoveAds");
		main._RemoveAdsBtn = Obj("RemoveAdsBtn", menu);
		main.SoundBtn = Obj("SoundBtn", menu);
		Item(main.SoundBtn, "musicOn");
		Item(main.SoundBtn, "musicOff");
		main.SfxBtn = Obj("SfxBtn", menu);
		Item(main.SfxBtn, "SfxOn");
		Item(main.SfxBtn, "sfxOff");
		// The two bonus buttons use the GUIItemButton subclass. The time display is a label inside
		// the time button.
		main.DailyBonusButton = Item<GUIItemButton>(menu, "DailyBonusButton");
		main.GetBonusButtonHide = Label(menu, "GetBonusButtonHide", "Get bonus").gameObject;
		main.TimeButton = Item<GUIItemButton>(menu, "TimeButton");
		main._TimeDisplay = Label(main.TimeButton, "_TimeDisplay").gameObject;
		screens.Add(menu);

		GameObject levels = Obj("LevelScreen");
		levels.AddComponent<LevelSelectionManager>();
		LockImageScript locks = levels.AddComponent<LockImageScript>();
		StarGenerationScript stars = levels.AddComponent<StarGenerationScript>();
		// Level i uses _Lock[i-1], named Lock i: for example, Level5 gets Lock5 at index 4, and
		// Level0 has none.
		locks._Lock = new GameObject[LevelCount - 1];
		stars.OneStar = new GameObject[LevelCount];
		stars.TwoStar = new GameObject[LevelCount];
		stars.ThreeStar = new GameObject[LevelCount];
		for (int i = 0; i < LevelCount; i++)
		{
			// Items here run from Level0 to Level59, while the level prefabs run from Level1 to
			// Level60.
			GameObject level = Item(levels, "Level" + i);
			if (i > 0)
			{
				locks._Lock[i - 1] = Obj("Lock" + i, level);
			}
			// Each level item gets three hidden stars named Star1 to Star3, indexed in the arrays
			// by level.
			stars.OneStar[i] = Hidden(Obj("Star1", level));
			stars.TwoStar[i] = Hidden(Obj("Star2", level));
			stars.ThreeStar[i] = Hidden(Obj("Star3", level));
		}
		Items(levels, "Home", "RightButton", "LeftButton", "RightButtonPage2", "LeftButtonPage3");
		screens.Add(levels);

		GameObject settings = Obj("Settings");
		SettingScript setting = settings.AddComponent<SettingScript>();
		Items(settings, "musicOn", "musicOff", "SfxOn", "sfxOff");
		setting._OptOutOn = Item(settings, "OptOutOn");
		setting._OptOutoff = Item(settings, "OptOutOff");
		Items(settings, "PrivacyPolicy", "Home");
		screens.Add(settings);

		screens.Add(PlayScreen("MoveAttackPlayScreen", "RemainingBallText", true));
		screens.Add(PlayScreen("TimeAttackPlayScreen", "RemainingTimeText", false));

		screens.Add(PauseScreen("PauseScreen", "Resume", "Restart", "Home"));
		// The finish screen starts as an item-less pause screen. Its stars and its next and retry
		// items are then added and set on its PauseScrManager.
		GameObject finish = PauseScreen("LevelFinishScreen");
		PauseScrManager finished = finish.GetComponent<PauseScrManager>();
		finished.OneStar = Hidden(Obj("Star1", finish));
		finished.TwoStar = Hidden(Obj("Star2", finish));
		finished.ThreeStar = Hidden(Obj("Star3", finish));
		finished.NextButton = Item(finish, "NextLevel");
		finished.RetryButton = Item(finish, "Restart");
		Item(finish, "Home");
		screens.Add(finish);
		screens.Add(PauseScreen("MoveUP", "Restart", "Home", "SkipButton"));
		screens.Add(PauseScreen("TimeUP", "Restart", "Home"));

		// InfomationScreen is the screen form of the information page. EmptyPrefab is a screen
		// with no components.
		GameObject information = Obj("InfomationScreen");
		InformationPage(information);
		screens.Add(information);
		screens.Add(Obj("EmptyPrefab"));

		// Screens are marked prefab only now, because Prefab marks only the children that exist
		// when it runs.
		foreach (GameObject screen in screens)
		{
			EngineHost.Prefab(screen);
		}
		return screens.ToArray();
	}

	// A play screen: its pause item and counter texts; Move Attack adds the ball icon groups.
	static GameObject PlayScreen(string name, string remaining, bool moveAttack)
	{
		GameObject screen = Obj(name);
		screen.AddComponent<ObjectiveScrmanager>().PauseButton = Item(screen, "pause");
		// The remaining and score counters scale by the Pop curve; the high score counter does
		// not.
		Counter(screen, remaining).AddComponent<ScoreScalling>()._Curve = Pop();
		Counter(screen, "ScoreText").AddComponent<ScoreScalling>()._Curve = Pop();
		Counter(screen, "HighScoreText");
		if (moveAttack)
		{
			// Groups of 3, 4 and 5 icons, each named after its component type.
			BallIcons<BallImageGroup1>(screen, 3);
			BallIcons<BallimageGroup2>(screen, 4);
			BallIcons<BallimageGroup3>(screen, 5);
		}
		return screen;
	}

	// ball1image.. and ball1imageCross.. of a group: icons with their crosses, hidden at start.
	static void BallIcons<T>(GameObject screen, int count) where T : MonoBehaviour
	{
		GameObject parent = Obj(typeof(T).Name, screen);
		T group = parent.AddComponent<T>();
		for (int i = 1; i <= count; i++)
		{
			GameObject icon = Hidden(Obj("BallIcon" + i, parent));
			// Fields are found by name: for i = 2, ball2image gets the icon and ball2imageCross
			// its Cross child. GetField gives null for a name the type lacks, and SetValue then
			// throws.
			group.GetType().GetField("ball" + i + "image").SetValue(group, icon);
			group.GetType().GetField("ball" + i + "imageCross").SetValue(group, Hidden(Obj("Cross", icon)));
		}
	}

	static GameObject Counter(GameObject screen, string name)
	{
		GameObject text = Label(screen, name).gameObject;
		text.AddComponent<CounterText>();
		return text;
	}

	static AnimationCurve Pop()
	{
		// Keys at (0, 1), (0.5, 1.3) and (1, 1): the value swells by 30% at the midpoint and
		// returns to 1.
		return new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(0.5f, 1.3f), new Keyframe(1f, 1f));
	}

	static GameObject PauseScreen(string name, params string[] items)
	{
		// Every pause-style screen has a PauseScrManager and plain GUIItem children of the given
		// names.
		GameObject screen = Obj(name);
		screen.AddComponent<PauseScrManager>();
		Items(screen, items);
		return screen;
	}

	// Helpers: an object under a parent, a hidden one, items, texts and uGUI buttons.
	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.SetParent(parent.transform);
		}
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		// Returns the same object after deactivating it, so it can wrap Obj inline.
		go.SetActive(false);
		return go;
	}

	static GameObject Item(GameObject parent, string name)
	{
		return Item<GUIItem>(parent, name);
	}

	static GameObject Item<T>(GameObject parent, string name) where T : GUIItem
	{
		GameObject item = Obj(name, parent);
		item.AddComponent<T>();
		return item;
	}

	static void Items(GameObject parent, params string[] names)
	{
		foreach (string name in names)
		{
			Item(parent, name);
		}
	}

	static GUIText Label(GameObject parent, string name, string text = "")
	{
		// Labels are GUIText, which Player.Show prints for screens; an empty text shows the name
		// alone.
		GUIText label = Obj(name, parent).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	static Text Text(GameObject parent, string name, string text = "")
	{
		// The uGUI counterpart for Canvas pages. A disabled Text hides its object and children
		// from Player.Show.
		Text label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Button(GameObject parent, string name, UnityAction click)
	{
		GameObject button = Obj(name, parent);
		button.AddComponent<Button>().onClick.AddListener(click);
		return button;
	}
}

/*
 * Scene tests for the game's screens and scene behaviours, built as small xUnit scenes on the
 * EngineHost test host. Each test creates its objects inside EngineHost.Build, then advances time
 * with Run or Frame, or drives input with Click, Swipe and Collide. It then asserts on names,
 * transforms, physics values, PlayerPrefs and the EngineHost.Drawn log. The static helpers at the
 * end make named objects, screens with clickable items, and lookups of live objects. Results
 * depend on the order of time steps, so each assertion belongs to the moment after the step just
 * before it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The screens that no screen name reaches, and the scene behaviours: each group on a small scene
// of their own objects.
public class SceneTests : GameTest
{
    /// <summary>
    /// Two screen managers are set up here: the main one defaults to "Levels", and a second one on
    /// "AreaManager" holds a scrolling "Areas" screen. Clicking items is expected to swap which
    /// screen instance is the main manager's first child.
    /// </summary>
    [Fact]
    public void OwnScreens_LevelScrollMenuAndPopScreensActOnTheirItems()
    {
        ScreenManager main = null;
        PopScrManager pop = null;
        EngineHost.Build(() =>
        {
            main = Obj("ScreenManager").AddComponent<ScreenManager>();
            main.defaultScreen = "Levels";
            // Select(EngineHost.Prefab) turns each built object into a prefab, so the manager gets
            // prefabs rather than live scene objects.
            main._screens = new[] { Screen<LevelScrManager>("Levels", "Back", "Level0"), Obj("MainMenuScreen"), Obj("ObjectivePage"), Obj("LevelArea3") }.Select(EngineHost.Prefab).ToArray();
            ScreenManager areas = Obj("AreaManager").AddComponent<ScreenManager>();
            areas.defaultScreen = "Areas";
            areas._screens = new[] { EngineHost.Prefab(Screen<Scrolling>("Areas", "LevelArea3")) };
            Screen<ScrollMenuItemManager>("Menu", "Item");
            pop = Screen<PopScrManager>("Pop").GetComponent<PopScrManager>();
        });
        EngineHost.Run(0.5f);
        Click("Level0");
        // The screen manager is expected to place the loaded screen as child 0, so the child's
        // name tells which screen is showing.
        Assert.Equal("ObjectivePage", main.transform.GetChild(0).name);
        // The test reloads "Levels" and waits, because the Level0 click left the objective page
        // showing and the Back button lives only on the levels screen.
        main.LoadScreen("Levels");
        EngineHost.Run(0.5f);
        Click("Back");
        Assert.Equal("MainMenuScreen", main.transform.GetChild(0).name);

        // A swipe from x 900 to x 100 moves left, and the Areas screen is expected to step to x
        // -1. The reverse swipe on the next line brings it back to 0.
        Swipe(900, 100);
        Assert.Equal(-1f, Live("Areas").transform.position.x);
        Swipe(100, 900);
        Assert.Equal(0f, Live("Areas").transform.position.x);
        Click("LevelArea3");
        // Live returns null when no active object has that name, so this checks that the whole
        // area manager went away after the click.
        Assert.Null(Live("AreaManager"));
        Assert.Equal("LevelArea3", main.transform.GetChild(0).name);

        Click("Item");
        // The scroll menu item is expected to write an OpenURL call to the captured output, not to
        // open anything itself.
        Assert.Contains("OpenURL http://www.google.com", Output.ToString());
        Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, pop.meState);
    }

    /// <summary>
    /// The default screen is set on the copy after Instantiate and before any frame runs, and the
    /// test expects it to take effect. The pop-up must show its screen within 0.1 s and be gone by
    /// 0.4 s.
    /// </summary>
    [Fact]
    public void PopUps_ShowTheirScreenAndCloseAfterTheirEntry()
    {
        GameObject prefab = null;
        EngineHost.Build(() =>
        {
            prefab = EngineHost.Prefab(Obj("PopUps"));
            prefab.AddComponent<ScreenManager>()._screens = new[] { Screen<PopUpItemManager>("ScorePopUPs"), Screen<PopUpItemManager>("LevelUPPopUp") }.Select(EngineHost.Prefab).ToArray();
        });
        GameObject popup = Object.Instantiate(prefab, new Vector3(), Quaternion.identity);
        popup.GetComponent<ScreenManager>().defaultScreen = "LevelUPPopUp";
        EngineHost.Run(0.1f);
        Assert.Equal("LevelUPPopUp", popup.transform.GetChild(0).name);
        EngineHost.Run(0.3f);
        // A destroyed object is checked with ==, which Unity's equality operator reports as null.
        // Assert.Null would still see the reference held in the variable.
        Assert.True(popup == null);
    }

    /// <summary>
    /// Every mover gets exactly one simulated second before the first group of checks.
    /// </summary>
    [Fact]
    public void MovingThings_MoveTurnOrFollowEachFrame()
    {
        MovingPltForm platform = null;
        GameObject obstacle = null, support = null, can = null, spinner = null, orbit = null, random = null, glass = null;
        EngineHost.Build(() =>
        {
            platform = Obj("Platform").AddComponent<MovingPltForm>();
            platform._speedFactor = 1f;
            obstacle = Obj("Obstacle");
            obstacle.AddComponent<Rigidbody>();
            obstacle.AddComponent<ObstacleMove>()._mfmaxHeight = 1000f;
            GameObject pendulum = Obj("Pendulum");
            pendulum.transform.position = new Vector3(1f, 2f, 3f);
            support = Obj("PendulamSupportup");
            support.AddComponent<PendulamCollider>()._pendulam = pendulum;
            can = Obj("Can");
            can.AddComponent<Rigidbody>();
            can.AddComponent<CanRotation>();
            spinner = Obj("Spinner");
            spinner.AddComponent<CFX2_AutoRotate>();
            orbit = Obj("Orbit");
            orbit.transform.position = new Vector3(0f, 0f, -10f);
            orbit.AddComponent<CFX_Demo_RotateCamera>().rotationCenter = Obj("Center").transform;
            random = Obj("Random");
            random.AddComponent<CFX_Demo_RandomDir>();
            glass = Obj("Glass");
            glass.AddComponent<GlassRotationScript>();
        });
        EngineHost.Run(1f);
        // The platform is expected to sit on a circle of radius 2.3 around the origin, with y from
        // Sin(Time.time) and x from Cos(Time.time).
        Assert.Equal(2.3f * Mathf.Sin(Time.time), platform.transform.position.y, 3);
        Assert.Equal(2.3f * Mathf.Cos(Time.time), platform.transform.position.x, 3);
        Assert.True(obstacle.transform.position.y > 1f);
        // The support is expected to copy the pendulum's x and y (1, 2) but keep its own z of 0.
        Assert.Equal(new Vector3(1f, 2f, 0f), support.transform.position);
        Assert.Equal(new Vector3(50f, 50f, 50f), can.GetComponent<Rigidbody>().angularVelocity);
        Assert.Equal(40f, spinner.transform.eulerAngles.y, 1);
        // The orbit starts 10 units from the centre at the origin and must stay 10 away. A |x| of
        // 5 means a turn of 30 degrees, since 10 × sin 30° = 5.
        Assert.Equal(10f, orbit.transform.position.magnitude, 3);
        Assert.Equal(5f, Mathf.Abs(orbit.transform.position.x), 2);
        Assert.InRange(random.transform.eulerAngles.y, 0f, 360f);
        Assert.Equal(0f, random.transform.eulerAngles.x, 3);
        Assert.Equal(270f, glass.transform.eulerAngles.y, 2);
        // Velocity is sampled after a second run of 1 s to get the gain per second. A further
        // second is then stepped as 30 frames of 1/30 s. The check that the total gain is twice
        // that gain shows the push is the same per second whatever the frame size.
        Rigidbody body = obstacle.GetComponent<Rigidbody>();
        float speed = body.velocity.y;
        EngineHost.Run(1f);
        float gained = body.velocity.y - speed;
        for (int i = 0; i < 30; i++)
        {
            EngineHost.Frame(1f / 30f);
        }
        Assert.Equal(speed + 2f * gained, body.velocity.y, 1);
    }

    /// <summary>
    /// Each check uses the total time stepped so far: about 0.4 s after the first Run, about 0.6 s,
    /// 1.1 s, 2.1 s and finally 5.1 s. That total decides which objects must still exist and which
    /// must be gone.
    /// </summary>
    [Fact]
    public void SelfRemovingThings_GoAfterTheirTimeOrTheirHit()
    {
        GameObject timed = null, delayed = null, particle = null, explosion = null, lone = null, parent = null, box = null, cap = null, floor = null, stand = null, flash = null, shuriken = null, kept = null;
        ParticleSystem held = null;
        DestroyJoints joints = null;
        Light light = null;
        EngineHost.Build(() =>
        {
            timed = Obj("Timed");
            timed.AddComponent<AutoDestroy>();
            delayed = Obj("Delayed");
            delayed.AddComponent<Destroy>()._fDelay = 1f;
            particle = Obj("Particle");
            particle.AddComponent<AutodestructionParticle>();
            explosion = Obj("Explosion");
            explosion.AddComponent<Explosion>();
            GameObject blast = Obj("Blast");
            light = Obj("ExploLight", blast).AddComponent<Light>();
            blast.AddComponent<Explosion3>();
            lone = Obj("Lone");
            lone.AddComponent<CFX_AutodestructWhenNoChildren>();
            parent = Obj("Parent");
            parent.AddComponent<CFX_AutodestructWhenNoChildren>();
            // Lone has no children and is expected to be removed at once, while Parent keeps its
            // child and must survive.
            Obj("Child", parent);
            GameObject fix = Obj("Fix");
            held = Obj("System", fix).AddComponent<ParticleSystem>();
            fix.AddComponent<CFX_ShurikenThreadFix>();
            box = Obj("Box");
            box.AddComponent<DestroyWoodenBox>();
            cap = Obj("Cap");
            cap.AddComponent<CapHandler>();
            floor = Obj("Floor");
            floor.tag = "Baseplane";
            stand = Obj("CanStand");
            joints = Obj("Joints").AddComponent<DestroyJoints>();
            Obj("Joined", joints.gameObject).AddComponent<FixedJoint>();
            Obj("Part", joints.gameObject).AddComponent<DestroyJoints>()._MainDestroyJoint = joints;
            flash = Obj("Flash");
            flash.AddComponent<FlashScript>().tex = new Texture2D(1, 1);
            shuriken = Obj("Shuriken");
            shuriken.AddComponent<ParticleSystem>();
            shuriken.AddComponent<CFX_AutoDestructShuriken>();
            kept = Obj("Kept");
            kept.AddComponent<ParticleSystem>();
            kept.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
        });
        // Emission on the held particle system is expected to be off straight after Build and back
        // on after the first frame.
        Assert.False(held.enableEmission);
        EngineHost.Frame(1f / 60f);
        Assert.True(held.enableEmission);
        Assert.Contains(EngineHost.Drawn, d => d.StartsWith("(texture"));
        Assert.StartsWith("FxExplo", explosion.name);
        Assert.True(lone == null);
        Assert.False(parent == null);
        EngineHost.Collide(box, floor);
        EngineHost.Collide(cap, stand);
        // Notifying through the second child, "Part", is expected to strip the FixedJoint from the
        // first child, "Joined".
        joints.transform.GetChild(1).GetComponent<DestroyJoints>().NotifyMainDestroyJoint();
        EngineHost.Run(0.4f);
        Assert.True(box == null && cap == null);
        Assert.Null(joints.transform.GetChild(0).GetComponent<FixedJoint>());
        Assert.False(timed == null);
        EngineHost.Run(0.2f);
        Assert.True(timed == null);
        Assert.False(delayed == null || flash == null);
        EngineHost.Run(0.5f);
        Assert.True(delayed == null && flash == null);
        Assert.False(particle == null);
        EngineHost.Run(1f);
        Assert.True(particle == null && shuriken == null);
        // With OnlyDeactivate set, the object must still exist but be inactive.
        Assert.False(kept == null || kept.activeSelf);
        Assert.False(explosion == null);
        // The light's range is expected to fall linearly from 10 at 6.5 per second of Time.time.
        // At 2.1 s that gives about -3.65.
        Assert.Equal(10f - 6.5f * Time.time, light.range, 2);
        EngineHost.Run(3f);
        Assert.True(explosion == null && light == null);
    }

    /// <summary>
    /// Levels 1 and 2 are expected to spawn the matching obstacle prefab and keep the first
    /// pendulum pair. Level 11 switches to the second pair and spawns no obstacle.
    /// </summary>
    [Theory]
    [InlineData(1, false, "Obstacle1(Clone)")]
    [InlineData(2, false, "Obstacle2(Clone)")]
    [InlineData(11, true, null)]
    public void LevelSetUp_PendulumsAndObstacleFollowTheSavedLevelAndGlassHangsBelow(int level, bool second, string obstacle)
    {
        // The saved level is written before Build, so the scripts find it on the first frame.
        PlayerPrefs.SetInt("Levels", level);
        PositionScaleSetScript pendulums = null;
        GameObject holder = null;
        EngineHost.Build(() =>
        {
            pendulums = Obj("Pendulums").AddComponent<PositionScaleSetScript>();
            pendulums.Pendulam = Obj("Pendulam");
            pendulums.pendulamTop = Obj("PendulamTop");
            pendulums.Pendulam2 = Obj("Pendulam2");
            pendulums.pendulamTop2 = Obj("PendulamTop2");
            ObsticalGenerationScript obstacles = Obj("Obstacles").AddComponent<ObsticalGenerationScript>();
            obstacles.Obstacal = new[] { EngineHost.Prefab(Obj("Obstacle1")), EngineHost.Prefab(Obj("Obstacle2")) };
            GlassGeneration glass = Obj("GlassStand").AddComponent<GlassGeneration>();
            glass.transform.position = new Vector3(0f, 5f, 0f);
            holder = Obj("Holder", glass.gameObject);
            glass.Glass = new[] { EngineHost.Prefab(Obj("Green")) };
        });
        EngineHost.Frame(1f / 60f);
        Assert.Equal(second, pendulums.Pendulam2.activeSelf && pendulums.pendulamTop2.activeSelf);
        Assert.Equal(!second, pendulums.Pendulam.activeSelf && pendulums.pendulamTop.activeSelf);
        // FirstOrDefault gives null when no obstacle clone exists, and ?. passes that null on for
        // the level 11 case.
        Assert.Equal(obstacle, EngineHost.Objects.FirstOrDefault(go => go.name.StartsWith("Obstacle") && go.name.EndsWith("(Clone)"))?.name);
        Transform green = holder.transform.GetChild(0);
        Assert.Equal("Green(Clone)", green.name);
        // The stand sits at y 5 and the spawned glass is expected one unit lower, at 4.
        Assert.Equal(4f, green.position.y);
    }

    [Fact]
    public void ScreenEffects_ShakePulseScaleFadeCountAndDraw()
    {
        CameraShake shake = null;
        GameObject pulse = null, score = null, text = null, bg = null, board = null, mover = null;
        GUITexture fade = null;
        GUIManager gui = null;
        SkipButtonScripts skip = null;
        // The material is created outside Build so Assert.Same can compare it by identity later.
        Material second = new Material();
        EngineHost.Build(() =>
        {
            shake = Obj("Shake").AddComponent<CameraShake>();
            pulse = Obj("Pulse");
            pulse.transform.localScale = Vector3.one * 0.25f;
            pulse.AddComponent<AnimationController>();
            score = Obj("Score");
            score.AddComponent<ScoreScalling>()._Curve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(0.5f, 1.3f), new Keyframe(1f, 1f));
            fade = Obj("Fade").AddComponent<GUITexture>();
            fade.gameObject.AddComponent<TextureScrpt>().tex = fade;
            Obj("Fps").AddComponent<FPS>();
            bg = Obj("Bg");
            bg.AddComponent<MeshRenderer>();
            bg.AddComponent<ChangeBgScript>()._mat1 = new[] { new Material(), second };
            gui = Obj("Gui").AddComponent<GUIManager>();
            gui.currentUIState = GUIManager.GuiState.PauseScreen;
            skip = Obj("Skip").AddComponent<SkipButtonScripts>();
            GameManager game = Obj("GameManager").AddComponent<GameManager>();
            game.WatchVideoPage = Obj("Page");
            game.WatchVideoPage2 = Obj("Page2");
            mover = Obj("Mover");
            MoveAddScore move = mover.AddComponent<MoveAddScore>();
            move.MoveScoreTxt = text = Obj("ScoreTxt", mover);
            move.target = Obj("Target").transform;
            move.target.position = new Vector3(10f, 0f, 0f);
            move.speed = 1f;
            board = Obj("ScreenManager");
            board.AddComponent<ScreenManager>()._screens = new[] { EngineHost.Prefab(Obj("LevelFinishScreen")) };
            CameraResolutionScript view = Obj("Camera").AddComponent<CameraResolutionScript>();
            view.camview = view.gameObject.AddComponent<Camera>();
            view.enviorment = Obj("Enviorment");
        });
        // Both star counts are set to 3 so the level finish can be seen to reset Level4Star to 0
        // while Level5Star stays at 3.
        PlayerPrefs.SetInt("Level4Star", 3);
        PlayerPrefs.SetInt("Level5Star", 3);
        EngineHost.Frame(1f / 60f);
        score.GetComponent<ScoreScalling>().BeginAnimation();
        // The glass flag is raised before the level finish call and is expected to be cleared
        // again by the end.
        GameManager.instance._GlasDestroyed = true;
        CameraResolutionScript.instance.CallLevelFinishScreen();
        bg.GetComponent<ChangeBgScript>().ChangeBgClicked1();
        skip.SkipButtonCalled();
        EngineHost.Run(25f / 60f);
        Assert.False(shake.enabled);
        Assert.Equal(Quaternion.identity, shake.transform.rotation);
        Assert.Equal(1.3f, score.transform.localScale.x, 2);
        Assert.True(text.activeSelf && mover.transform.position.x > 0.3f);
        Assert.True(fade.transform.position.y > 0f && fade.color.a < 1f);
        Assert.Equal("LevelFinishScreen", board.transform.GetChild(0).name);
        Assert.Same(second, bg.GetComponent<MeshRenderer>().sharedMaterial);
        // In the pause state the three buttons must be drawn in this order: Resume, Retry, Home.
        Assert.Equal(new[] { "[Resume]", "[Retry]", "[Home]" }, EngineHost.Drawn.Where(d => d.StartsWith("[")));
        Assert.Equal(0, PlayerPrefs.GetInt("Level4Star"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level5Star"));
        // The expected scale is 0.25 plus 26 steps of 0.0009, which is 0.2734.
        Assert.Equal(0.25f + 26 * 0.0009f, pulse.transform.localScale.y, 4);
        shake.DoShake();
        gui.SetStateUI(GUIManager.GuiState.GameOverScreen);
        EngineHost.Run(10f / 60f);
        Assert.NotEqual(Quaternion.identity, shake.transform.rotation);
        EngineHost.Run(30f / 60f);
        Assert.False(shake.enabled);
        Assert.Equal(1f, score.transform.localScale.x, 2);
        // After the later runs the pulse scale must lie between 0.29 and 0.3.
        Assert.InRange(pulse.transform.localScale.y, 0.29f, 0.3f);
        Assert.False(text.activeSelf || GameManager.instance._GlasDestroyed);
        Assert.Contains("GameOver", EngineHost.Drawn);
        // With frames stepped at 1/60 s, the FPS display is expected to draw "60.00".
        Assert.Contains("60.00", EngineHost.Drawn);
    }

    /// <summary>
    /// This creates a named GameObject and parents it when a parent is given. The new object keeps
    /// its own name.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
        }
        return go;
    }

    /// <summary>
    /// This builds a screen object carrying the manager T. Each name in items becomes a child with
    /// a GUIItem, so Click can find it by name.
    /// </summary>
    static GameObject Screen<T>(string name, params string[] items) where T : GUIItemsManager
    {
        GameObject screen = Obj(name);
        screen.AddComponent<T>();
        foreach (string item in items)
        {
            Obj(item, screen).AddComponent<GUIItem>();
        }
        return screen;
    }

    /// <summary>
    /// Only the first active object with the name is returned, so an inactive or destroyed copy
    /// with the same name is ignored.
    /// </summary>
    static GameObject Live(string name)
    {
        return EngineHost.Objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
    }

    /// <summary>
    /// Every click is followed by half a second of simulated time, so its effects have settled
    /// before the caller asserts.
    /// </summary>
    static void Click(string name)
    {
        EngineHost.Click(Live(name));
        EngineHost.Run(0.5f);
    }

    /// <summary>
    /// The press and release are each followed by one frame at the same height of 500. Only the
    /// horizontal distance between them differs.
    /// </summary>
    static void Swipe(float fromX, float toX)
    {
        EngineHost.Mouse(new Vector3(fromX, 500f, 0f), true);
        EngineHost.Frame(1f / 60f);
        EngineHost.Mouse(new Vector3(toX, 500f, 0f), false);
        EngineHost.Frame(1f / 60f);
    }
}

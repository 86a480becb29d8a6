/*
 * Plays the game end to end through the Player's text commands (wait, click, swipe, hit, key),
 * then checks the printed scene tree, the platform lines written to Output and the saved
 * PlayerPrefs. Each test starts on reset statics, and most reach the settled main menu with
 * Launch. Several enter a level with PlayLevel. Its item is the zero-based Level object, so the
 * shown level number is item plus one. Tests that call UsePrefsFile first can launch again on the
 * same file to check what was saved.
 */
using UnityEngine;
using Xunit;

// What the player does, played through the example's scene and commands.
public class PlayTests : GameTest
{
    [Fact]
    public void Launch_LoadingWaitsThreeSecondsThenMenuShowsTenCoinsAndSavedCoinsNextTime()
    {
        UsePrefsFile();
        Begin();
        // At 2.9 seconds the platform is initialised but there is no sign-in and no main menu yet;
        // the next 0.6 seconds brings the total to 3.5, past the three-second mark.
        string loading = Play("wait 2.9");
        Assert.Contains("[platform] InitExternalSDK", loading);
        Assert.DoesNotContain("SignIn", loading);
        Assert.False(Has(Shown(), "MainMenuScreen"));
        Assert.Contains("[platform] SignIn", Play("wait 0.6"));
        // A fresh prefs file starts the menu at 10 coins.
        Assert.Equal("10", Text(Shown(), "CoinTxt"));
        // The menu video adds 5 coins, 10 to 15, and saves them to the prefs file that the second
        // Launch reads back.
        Play("click WatchVideo");

        // Launch calls Begin again, which resets statics and starts a new Player on the same
        // PrefsFile, so only what was saved can carry over.
        Launch();
        Assert.Equal("15", Text(Block(Shown(), "MainMenuScreen"), "CoinTxt"));
        Assert.Equal(15, PlayerPrefs.GetInt("CoinValue"));
    }

    [Fact]
    public void DailyBonus_GivesFiveCoinsAndAThreeHourCountdownThenDoesNothing()
    {
        Launch();
        // With no BonusTime saved, the bonus is on offer.
        Assert.Equal("Get bonus", Text(Shown(), "GetBonusButtonHide"));
        // Claiming adds 5 coins (10 to 15), starts a countdown shown as 2:59:xx, just under three
        // hours, and hides the offer.
        Play("click DailyBonusButton");
        string menu = Shown();
        Assert.Equal("15", Text(menu, "CoinTxt"));
        Assert.StartsWith("2:59:", Text(menu, "_TimeDisplay"));
        Assert.False(Has(menu, "GetBonusButtonHide"));
        // A second click during the countdown must leave the coins at 15, both on screen and in
        // prefs.
        Play("click DailyBonusButton");
        Assert.Equal("15", Text(Shown(), "CoinTxt"));
        Assert.Equal(15, PlayerPrefs.GetInt("CoinValue"));
    }

    [Fact]
    public void RewardedVideos_MenuShopAndStoreEachGiveFiveCoins()
    {
        // Level20Unlock=1 lets Level20 be opened, so the store on that level's information page
        // can be reached.
        Launch("Level20Unlock=1");
        // Each of the three video buttons (menu, shop, store) adds 5, so the coins go 10, 15, 20,
        // 25, each read from the label of the page that is open.
        Assert.Contains("[platform] Show_Video_Ads 1", Play("click WatchVideo"));
        Assert.Equal("15", Text(Shown(), "CoinTxt"));
        Play("click PlusButton", "click ShopVideoButton");
        Assert.Equal("20", Text(Shown(), "CoinValueTxt"));
        Play("click ShopBackButton");
        Assert.Equal("20", Text(Shown(), "CoinTxt"));
        Play("click MoveAttack", "click Level20", "click ShopButton", "click StoreVideoButton");
        Assert.Equal("25", Text(Shown(), "CoinValueTxt1"));
        Assert.Equal(25, PlayerPrefs.GetInt("CoinValue"));
    }

    [Fact]
    public void Shop_OpensOverTheMenuRefusesACoinPackAndClosesByBackOrEscape()
    {
        Launch();
        Play("click PlusButton");
        Assert.True(Has(Shown(), "ShopPage"));
        Assert.False(Has(Shown(), "PlayButtonHide"));
        // The coin pack is sent to the platform as InAppConsumable 1, but no coins are granted and
        // the total stays at 10.
        Assert.Contains("[platform] InAppConsumable 1", Play("click Dollar1Button"));
        Assert.Equal("10", Text(Shown(), "CoinValueTxt"));
        Play("click ShopBackButton");
        Assert.False(Has(Shown(), "ShopPage"));
        Assert.True(Has(Shown(), "PlayButtonHide"));
        Play("click PlusButton");
        // Run returns true because Escape only closes the shop here; on the bare menu in the next
        // test it returns false.
        Assert.True(Player.Run("key Escape"));
        Assert.False(Has(Shown(), "ShopPage"));
        Assert.Equal("10", Text(Shown(), "CoinTxt"));
        Assert.Contains("[platform] InAppNonConsumable 1", Play("click RemoveAds"));
        // The non-consumable request leaves RemoveAds saved as 2.
        Assert.Equal(2, PlayerPrefs.GetInt("RemoveAds"));
    }

    [Fact]
    public void LeaderboardAndQuit_MoreGamesAsksForScoresAndEscapeEndsTheProgram()
    {
        Launch();
        Assert.Contains("[platform] Show_Score", Play("click MoreGames"));
        // Escape on the settled main menu makes Run return false and writes ApplicationQuit.
        Assert.False(Player.Run("key Escape"));
        Assert.Contains("[platform] ApplicationQuit", Output.ToString());
    }

    [Fact]
    public void Settings_MuteIsSavedAndHoldsAtNextStart_OptOutPrivacyAndHome()
    {
        UsePrefsFile();
        Launch();
        Play("click Settings");
        Assert.True(Has(Shown(), "PrivacyPolicy"));
        // musicOff and sfxOff mute both players and save 1 in MusicStatus and SFXStatus.
        Play("click musicOff", "click sfxOff");
        Assert.True(SoundManager.Instance.mBGMusicPlayer.source.mute);
        Assert.True(SoundManager.Instance.mSoundFXPlayer.source.mute);
        Assert.Equal(1, PlayerPrefs.GetInt("MusicStatus"));
        Assert.Equal(1, PlayerPrefs.GetInt("SFXStatus"));
        // The opt-out buttons swap, so only one of OptOutOn and OptOutOff is shown at a time.
        Play("click OptOutOn");
        Assert.True(Has(Shown(), "OptOutOff"));
        Assert.False(Has(Shown(), "OptOutOn"));
        Play("click OptOutOff");
        Assert.True(Has(Shown(), "OptOutOn"));
        Assert.Contains("privacy-policy", Play("click PrivacyPolicy"));
        Play("click Home");
        Assert.True(Has(Shown(), "MainMenuScreen"));
        // Escape on the settings page returns to the main menu, as Home did.
        Play("click Settings", "key Escape");
        Assert.True(Has(Shown(), "MainMenuScreen"));

        // The relaunch reads MusicStatus and SFXStatus from the prefs file, so both players start
        // muted.
        Launch();
        Assert.True(SoundManager.Instance.mBGMusicPlayer.source.mute);
        Assert.True(SoundManager.Instance.mSoundFXPlayer.source.mute);
    }

    [Fact]
    public void LevelScreen_ShowsLocksAndStarsPagesAndGoesBack()
    {
        // Level1Unlock opens the Level1 object, while Level1Star gives stars to the Level0 object:
        // star keys use the shown level number, one above the object number.
        Launch("Level1Unlock=1", "Level1Star=2");
        Play("click MoveAttack");
        string levels = Block(Shown(), "LevelScreen");
        Assert.Equal(2, Stars(Block(levels, "Level0")));
        Assert.False(Has(Block(levels, "Level1"), "Lock1"));
        Assert.True(Has(Block(levels, "Level2"), "Lock2"));
        Assert.Equal(0, Stars(Block(levels, "Level1")));
        // RightButton moves one page, shown as at x -1; a leftward swipe goes one page further and
        // a rightward swipe comes back.
        Play("click RightButton");
        Assert.True(Has(Shown(), "LevelScreen at x -1"));
        Play("swipe 900 900 200 900");
        Assert.True(Has(Shown(), "LevelScreen at x -2"));
        Play("swipe 200 900 900 900");
        Assert.True(Has(Shown(), "LevelScreen at x -1"));
        Play("click LeftButton");
        // On the first page the LevelScreen line has no at x suffix.
        Assert.StartsWith("LevelScreen\n", Block(Shown(), "LevelScreen"));
        Play("click Home");
        Assert.True(Has(Shown(), "MainMenuScreen"));
        Play("click MoveAttack", "key Escape");
        Assert.True(Has(Shown(), "MainMenuScreen"));
    }

    [Fact]
    public void Level1_LastCanOpensFinishScreenWithStarsAndUnlocksLevel2()
    {
        Launch();
        PlayLevel(0);
        string play = Shown();
        Assert.Equal("level  1", Text(play, "ShowLevelNumber"));
        // The CokeCans block, less its own line, counts three cans.
        Assert.Equal(3, Block(play, "CokeCans").Split('\n').Length - 1);
        Assert.True(Has(play, "Ball(Clone)"));
        // A can hit by the ball scores 100 and leaves the scene.
        Play(Throw, "hit Can1 Ball(Clone)");
        Assert.Equal("100", Text(Shown(), "ScoreText"));
        Assert.False(Has(Shown(), "Can1"));
        // A direct collision and one frame of a sixtieth of a second show the score pop-up right
        // after the second can falls.
        EngineHost.Collide(GameObject.Find("Can2"), GameObject.Find("Baseplane"));
        EngineHost.Frame(1f / 60);
        Assert.NotNull(GameObject.Find("PopUpScreenManager(Clone)/ScorePopUPs"));
        // The third can finishes the level after one throw, with three stars; the high score is
        // 300, 100 per can.
        Play("hit Can3 Baseplane");
        string finish = Block(Shown(), "LevelFinishScreen");
        Assert.Equal(3, Stars(finish));
        Assert.True(Has(finish, "NextLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level1Unlock"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level1Star"));
        Assert.Equal(300, PlayerPrefs.GetInt("_moveattackHighScore"));
    }

    [Fact]
    public void OutOfBalls_FirstVideoGivesOneMoreBallAndSecondFinishesWithOneStar()
    {
        Launch();
        PlayLevel(0);
        // Level 1 gives three balls; after the third throw and three more seconds the video offer
        // appears.
        Throws(3);
        Play("wait 3");
        Assert.True(Has(Shown(), "WatchVideoPage"));
        // The first video grants one more ball, shown as 1 remaining, with a new ball in the
        // scene.
        Play("click VideoButton");
        Assert.False(Has(Shown(), "WatchVideoPage"));
        Assert.Equal("1", Text(Shown(), "RemainingBallText"));
        Assert.True(Has(Shown(), "Ball(Clone)"));
        Play(Throw, "wait 3");
        Assert.True(Has(Shown(), "WatchVideoPage2"));
        // The second video page finishes the level with one star instead, and Level1 is still
        // unlocked.
        Play("click VideoButton2");
        Assert.Equal(1, Stars(Block(Shown(), "LevelFinishScreen")));
        Assert.Equal(1, PlayerPrefs.GetInt("Level1Star"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level1Unlock"));
    }

    [Fact]
    public void Pause_StopsTheBallAndTime_ResumeRestartAndHome()
    {
        Launch();
        PlayLevel(0);
        Play("click pause");
        Assert.True(Has(Shown(), "PauseScreen"));
        // Pausing sets timeScale to 0, so a throw while paused uses no ball: 3 remain after Escape
        // resumes.
        Assert.Equal(0f, Time.timeScale);
        Play(Throw, "key Escape");
        Assert.Equal("3", Text(Shown(), "RemainingBallText"));
        Assert.Equal(1f, Time.timeScale);
        // Escape toggles, so a second press pauses again.
        Play("key Escape");
        Assert.True(Has(Shown(), "PauseScreen"));
        Play("click Resume", Throw, "hit Can1 Baseplane");
        Assert.Equal("100", Text(Shown(), "ScoreText"));
        // Restart brings back score 0, three balls and Can1.
        Play("key Escape", "click Restart");
        string again = Shown();
        Assert.Equal("0", Text(again, "ScoreText"));
        Assert.Equal("3", Text(again, "RemainingBallText"));
        Assert.True(Has(again, "Can1"));
        // Home from the pause screen leads to the level screen, not the main menu.
        Play("key Escape", "click Home");
        Assert.True(Has(Shown(), "LevelScreen"));
    }

    [Fact]
    public void LevelFinish_NextLevelPlaysLevel20StraightInThenLevel21ThroughTheInformationScreen()
    {
        // Item 18 is level 19; one throw and knocking all three cans finishes it.
        Launch("Level18Unlock=1");
        PlayLevel(18);
        Play(Throw);
        Play(KnockAll);
        // NextLevel from level 19 goes straight into level 20 and saves Level19Unlock.
        Play("click NextLevel");
        Assert.Equal("level  20", Text(Shown(), "ShowLevelNumber"));
        Assert.True(Has(Shown(), "CokeCans"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level19Unlock"));
        Play(Throw);
        Play(KnockAll);
        // From level 20, NextLevel opens the information screen rather than a level, and saves
        // Levels as 20 and Level20Unlock.
        Play("click NextLevel");
        Assert.True(Has(Shown(), "InfomationScreen"));
        Assert.False(Has(Shown(), "CokeCans"));
        Assert.Equal(20, PlayerPrefs.GetInt("Levels"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level20Unlock"));
    }

    [Fact]
    public void InformationPage_ShowsBandCountsChargesThreeCoinsVideoPlaysFreeShopAndBack()
    {
        Launch("Level40Unlock=1");
        Play("click MoveAttack", "click Level40");
        string page = Block(Shown(), "Informationpage");
        // Item 40, level 41, reads 3 4 5 on its lines and shows Info2 rather than Info1.
        Assert.Equal("3 4 5", Text(page, "Line1Txt") + " " + Text(page, "Line2Txt") + " " + Text(page, "Line3Txt"));
        Assert.True(Has(page, "Info2"));
        Assert.False(Has(page, "Info1"));
        Play("click ShopButton");
        Assert.True(Has(Shown(), "StorePage"));
        Play("click StoreBackButton");
        Assert.False(Has(Shown(), "StorePage"));
        // Play costs 3 coins, 10 to 7, read back after pause, Home and reopening Level40.
        Play("click PlayButton");
        Assert.Equal("level  41", Text(Shown(), "ShowLevelNumber"));
        Play("click pause", "click Home", "click Level40");
        Assert.Equal("7", Text(Block(Shown(), "Informationpage"), "CoinTxt"));
        // The info page video starts the level at no cost and adds 5 coins, 7 to 12; the next paid
        // play takes 12 to 9.
        Play("click InfoVideoButton");
        Assert.Equal("level  41", Text(Shown(), "ShowLevelNumber"));
        Play("click pause", "click Home", "click Level40");
        Assert.Equal("12", Text(Block(Shown(), "Informationpage"), "CoinTxt"));
        Play("click PlayButton", "click pause", "click Home", "click Level40");
        Assert.Equal("9", Text(Block(Shown(), "Informationpage"), "CoinTxt"));
        Play("click InfoBackButton");
        Assert.False(Has(Shown(), "Informationpage"));
        Assert.True(Has(Shown(), "LevelScreen"));
    }

    /// <summary>
    /// Items 0, 20 and 40 give 3, 4 and 5 balls, and each uses its own icon group, whose names
    /// differ in case.
    /// </summary>
    [Theory]
    [InlineData(0, 3, "BallImageGroup1")]
    [InlineData(20, 4, "BallimageGroup2")]
    [InlineData(40, 5, "BallimageGroup3")]
    public void PlayScreen_ShowsBallIconsByBandAndCountsBallsScoreAndHighScore(int item, int balls, string group)
    {
        Launch("Level" + item + "Unlock=1", "_moveattackHighScore=700");
        PlayLevel(item);
        string play = Shown();
        // The group's block, less its own line, counts one icon per ball.
        Assert.Equal(balls, Block(play, group).Split('\n').Length - 1);
        Assert.Equal(balls.ToString(), Text(play, "RemainingBallText"));
        Assert.Equal("700", Text(play, "HighScoreText"));
        Assert.Equal("level  " + (item + 1), Text(play, "ShowLevelNumber"));
        // After one throw and a can hit, only the first icon gets a Cross, one ball fewer remains
        // and the score is 100.
        Play(Throw, "hit Can1 Baseplane");
        play = Block(Shown(), group);
        Assert.True(Has(Block(play, "BallIcon1"), "Cross"));
        Assert.False(Has(Block(play, "BallIcon2"), "Cross"));
        Assert.Equal((balls - 1).ToString(), Text(Shown(), "RemainingBallText"));
        Assert.Equal("100", Text(Shown(), "ScoreText"));
    }

    [Fact]
    public void TimeAttack_OpensItsPlayScreenWithTheTimeAttackHighScoreAndNoBall()
    {
        // The two high scores are saved as different values, so reading 900 shows that the time
        // attack key is used.
        Launch("_timeAttachHighScore=900", "_moveattackHighScore=700");
        Play("click TimeAttack");
        string play = Shown();
        Assert.True(Has(play, "TimeAttackPlayScreen"));
        Assert.Equal("900", Text(play, "HighScoreText"));
        Assert.Equal("0", Text(play, "ScoreText"));
        Assert.False(Has(play, "Ball(Clone)"));
        Assert.False(Has(play, "CokeCans"));
        Assert.Equal(eGameMode.TimeAttack, GameManager.instance._egameMode);
    }
}

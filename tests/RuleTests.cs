/*
 * Checks the rules that play rests on, through the same Player commands and in places by setting
 * manager fields directly: stars per band, keeping the best stars, skipping, the last level, the
 * information page's coin cost, the bonus clock, the level lists, camera fitting by screen ratio,
 * refused purchases, locked levels and clicks made while a screen is still entering. Theories pass
 * the zero-based level object as item, so prefs keys use item plus one.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that play rests on.
public class RuleTests : GameTest
{
    /// <summary>
    /// Stars follow the balls used: with 3 balls, 2 throws give 2 stars and 3 give 1; with 4 balls,
    /// 1 gives 3 and 4 give 1; with 5 balls, 1 or 2 give 3 and 4 give 2.
    /// </summary>
    [Theory]
    [InlineData(0, 2, 2)]
    [InlineData(0, 3, 1)]
    [InlineData(20, 1, 3)]
    [InlineData(20, 4, 1)]
    [InlineData(40, 1, 3)]
    [InlineData(40, 2, 3)]
    [InlineData(40, 4, 2)]
    public void Stars_GoByTheBallsLeftInEachLevelBand(int item, int throws, int stars)
    {
        Launch("Level" + item + "Unlock=1");
        PlayLevel(item);
        Throws(throws);
        Play(KnockAll);
        Assert.Equal(stars, Stars(Block(Shown(), "LevelFinishScreen")));
        Assert.Equal(stars, PlayerPrefs.GetInt("Level" + (item + 1) + "Star"));
    }

    /// <summary>
    /// The first finish uses the given throws, and the restart finishes with three throws for one
    /// star; the saved and shown stars must keep the first, better count (for example 3 after one
    /// throw).
    /// </summary>
    [Theory]
    [InlineData(0, 1, 3)]
    [InlineData(1, 1, 3)]
    [InlineData(0, 2, 2)]
    public void BestStars_AreKeptWhenTheLevelIsReplayedWithFewer(int item, int throws, int stars)
    {
        Launch("Level1Unlock=1");
        PlayLevel(item);
        Throws(throws);
        Play(KnockAll);
        Play("click Restart");
        Throws(3);
        Play(KnockAll);
        Assert.Equal(1, Stars(Block(Shown(), "LevelFinishScreen")));
        Assert.Equal(stars, PlayerPrefs.GetInt("Level" + (item + 1) + "Star"));
        Play("click Home");
        Assert.Equal(stars, Stars(Block(Shown(), "Level" + item)));
    }

    [Fact]
    public void SkippedLevel_UnlocksTheNextWithoutStarsAndTheNextFinishSavesItsStars()
    {
        Launch();
        PlayLevel(0);
        Play(Throw);
        Play(KnockAll);
        // On level 2 one can falls, then all three balls are used; after the wait, closing the
        // video offer shows the MoveUP page, and the high score stays 300 from level 1.
        Play("click NextLevel", "hit Can1 Baseplane");
        Throws(3);
        Play("wait 3", "click CloseButton");
        Assert.True(Has(Shown(), "MoveUP"));
        Assert.Equal(300, PlayerPrefs.GetInt("_moveattackHighScore"));
        // Skipping starts level 3 and unlocks Level2 but saves 0 stars for it.
        Play("click SkipButton");
        Assert.Equal("level  3", Text(Shown(), "ShowLevelNumber"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level2Unlock"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level2Star"));
        Play(Throw);
        Play(KnockAll);
        // Level 3's three stars appear on the Level2 object, the skipped level shows none on
        // Level1, and Level3 is unlocked.
        Assert.Equal(3, PlayerPrefs.GetInt("Level3Star"));
        Play("click Home");
        string levels = Shown();
        Assert.Equal(0, Stars(Block(levels, "Level1")));
        Assert.Equal(3, Stars(Block(levels, "Level2")));
        Assert.False(Has(Block(levels, "Level3"), "Lock3"));
    }

    [Fact]
    public void LastLevel_FinishScreenHasNoNextLevel()
    {
        // Item 59 is level 60, the last one, so the finish screen offers Restart but no NextLevel.
        Launch("Level59Unlock=1");
        PlayLevel(59);
        Play(Throw);
        Play(KnockAll);
        string finish = Block(Shown(), "LevelFinishScreen");
        Assert.False(Has(finish, "NextLevel"));
        Assert.True(Has(finish, "Restart"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level60Star"));
    }

    [Theory]
    [InlineData(3, "level  21", "0")]
    [InlineData(2, null, "2")]
    public void InformationPage_PlayCostsThreeCoinsAndWithFewerShowsTheVideoHint(int coins, string level, string left)
    {
        // With 3 coins, Play spends all of them and starts level 21; with 2 coins no level starts,
        // the video hint shows and the coins stay at 2.
        Launch("FirstGameOpen=1", "CoinValue=" + coins, "Level20Unlock=1");
        Play("click MoveAttack", "click Level20");
        string page = Block(Shown(), "Informationpage");
        // Item 20 reads 2 3 4 and shows Info1.
        Assert.Equal("2 3 4", Text(page, "Line1Txt") + " " + Text(page, "Line2Txt") + " " + Text(page, "Line3Txt"));
        Assert.True(Has(page, "Info1"));
        Play("click PlayButton");
        Assert.Equal(level, Text(Shown(), "ShowLevelNumber"));
        Assert.Equal(level == null, Has(Shown(), "InfoForWatchVideo"));
        // After reopening and waiting 2 seconds, the hint is no longer shown.
        Play("click pause", "click Home", "click Level20", "wait 2");
        Assert.Equal(left, Text(Block(Shown(), "Informationpage"), "CoinTxt"));
        Assert.False(Has(Shown(), "InfoForWatchVideo"));
    }

    [Theory]
    [InlineData(-1, "Get bonus", "", "15")]
    [InlineData(1, null, "0:59:", "10")]
    public void DailyBonus_SavedTimeDecidesWhetherTheButtonGivesCoins(int hours, string offer, string countdown, string coins)
    {
        // A BonusTime an hour past puts the offer on show and the click adds 5; an hour ahead
        // shows 0:59: and the click adds nothing.
        Launch("BonusTime=" + DateTime.Now.AddHours(hours));
        Assert.Equal(offer, Text(Shown(), "GetBonusButtonHide"));
        Assert.StartsWith(countdown, Text(Shown(), "_TimeDisplay"));
        Play("click DailyBonusButton");
        Assert.Equal(coins, Text(Shown(), "CoinTxt"));
    }

    [Fact]
    public void LevelLists_HoldAllSixtyLevelsAsEasyAndTheLastTwentyAsHard()
    {
        Launch("Level5Unlock=1");
        PlayLevel(5);
        ArcadeLevelManager arcade = ArcadeLevelManager.instance;
        // The easy list holds all 60 levels, the medium list none and the hard list the last 20;
        // object 5 is current.
        Assert.Equal(arcade._levels, arcade._easyLevellist);
        Assert.Empty(arcade._mediumLevellist);
        Assert.Equal(arcade._levels.Skip(40), arcade._hardLevellist);
        Assert.Same(arcade._levels[5], arcade._currentLevel);
    }

    [Theory]
    [InlineData(60, 20, eDifficulty.easy, 59, 20)]
    [InlineData(1, 20, eDifficulty.hard, 0, 19)]
    [InlineData(1, 1, eDifficulty.hard, 0, 60)]
    public void CheckLevelState_TakesTheLevelOffAndMovesOnWhenEasyRunsOut(int easy, int hard, eDifficulty difficulty, int easyLeft, int hardLeft)
    {
        Launch();
        PlayLevel(0);
        ArcadeLevelManager arcade = ArcadeLevelManager.instance;
        // The current level is set to the last of 60, and each list to its last N. With 60 easy,
        // easy stays and drops to 59. With 1 easy, difficulty turns hard and the level also leaves
        // a hard list of 20 (19 left); a hard list of 1 ends at 60.
        arcade._currentLevel = arcade._levels[59];
        arcade._easyLevellist = arcade._levels.Skip(60 - easy).ToList();
        arcade._hardLevellist = arcade._levels.Skip(60 - hard).ToList();
        arcade.checklevelState();
        Assert.Equal(difficulty, arcade.edifficulty);
        Assert.Equal(easyLeft, arcade._easyLevellist.Count);
        Assert.Equal(hardLeft, arcade._hardLevellist.Count);
        Assert.DoesNotContain(arcade._currentLevel, arcade._easyLevellist);
    }

    [Theory]
    [InlineData(1080, 1920, 62f, 6.506f, 0f)]
    [InlineData(590, 1000, 51f, 0f, 3.75f)]
    [InlineData(750, 1000, 45f, 0f, 1.51f)]
    [InlineData(1000, 1000, 60f, 0f, 0f)]
    public void CameraResolution_EachRatioBandSetsItsViewAndExactly059IsTheSecondBandAlone(int width, int height, float view, float cameraZ, float enviormentY)
    {
        Begin();
        // The screen size is set after Begin but before the loading wait runs.
        EngineHost.ScreenSize(width, height);
        Play("wait 3.5");
        GameObject camera = GameObject.Find("Main Camera");
        Assert.Equal(view, camera.GetComponent<Camera>().fieldOfView);
        Assert.Equal(cameraZ, camera.transform.position.z);
        Assert.Equal(enviormentY, GameObject.Find("Enviorment").transform.position.y);
    }

    [Fact]
    public void StorePurchase_RefusedByBillingLeavesTheCoins()
    {
        int pack = 2;
        Launch("Level20Unlock=1");
        Play("click MoveAttack", "click Level20", "click ShopButton");
        // Pack 2 is sent, the billing reply logs false, and the coins stay at 10 in the store, in
        // prefs and on the information page behind it.
        string written = Play("click Dollar" + pack + "Button");
        Assert.Contains("[platform] InAppConsumable " + pack, written);
        Assert.Contains("Data Received...false", written);
        Assert.Equal("10", Text(Shown(), "CoinValueTxt1"));
        Assert.Equal(10, PlayerPrefs.GetInt("CoinValue"));
        Play("click StoreBackButton");
        Assert.Equal("10", Text(Block(Shown(), "Informationpage"), "CoinTxt"));
    }

    [Fact]
    public void LockedLevelTap_DoesNothingWhileTheUnlockedOneBeforeItPlays()
    {
        Launch("Level1Unlock=1");
        // Only the Level1 object is unlocked, so tapping Level2 keeps the level screen, while
        // Level1 plays as level 2.
        Play("click MoveAttack", "click Level2");
        Assert.True(Has(Shown(), "LevelScreen"));
        Assert.False(Has(Shown(), "CokeCans"));
        Play("click Level1");
        Assert.Equal("level  2", Text(Shown(), "ShowLevelNumber"));
        Assert.True(Has(Shown(), "CokeCans"));
    }

    [Fact]
    public void UnsettledScreen_IgnoresAClickUntilItsEntryEnds()
    {
        Begin();
        // At 3.1 seconds the menu is shown but still entering, and Launch would wait until 3.5;
        // the first Settings click is dropped and the repeated click opens settings.
        Play("wait 3.1");
        Assert.True(Has(Shown(), "MainMenuScreen"));
        Play("click Settings");
        Assert.True(Has(Shown(), "MainMenuScreen"));
        Assert.False(Has(Shown(), "PrivacyPolicy"));
        Play("click Settings");
        Assert.True(Has(Shown(), "PrivacyPolicy"));
    }
}

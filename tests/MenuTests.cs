/*
 * Walks the menu scenes, splash, tutorial, main menu and level selection, checking which scene
 * each step loads and which preferences it reads or writes, with ad and URL calls seen through the
 * log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void SplashOpensTheTutorialOnFirstLaunchAndTheMenuOncePlayed()
	{
		// Without a Played key the splash goes to the tutorial; once Played is saved it goes to
		// the main menu.
		Load("UISplashScreen");
		Assert.Equal("tutorial", Application.loadedLevelName);
		PlayerPrefs.SetInt("Played", 1);
		Load("UISplashScreen");
		Assert.Equal("UIMainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialAdvancesOnTheExpectedGestureAndSavesTheName()
	{
		Load("tutorial");
		// A left swipe does not pass the first step, so Line0 stays; a right swipe moves on to
		// Line1.
		Run("swipe -500 0", "wait 0.6");
		Assert.NotNull(Find("Line0"));
		Run("swipe 500 0", "wait 0.6");
		Assert.Null(Find("Line0"));
		Assert.NotNull(Find("Line1"));
		// A dodge while a step is still pending: the step's end does not leave either dodge on.
		Run("swipe -500 0", "click Swipe Dodge", "wait 1.1");
		Assert.False(Swipe.douging);
		Run("pad 300 0", "click Pad Dodge", "wait 1.1");
		Assert.False(Swipe.douging);
		// Finishing without a name keeps the tutorial; with Sam typed into Line7 the name and
		// Played are saved and the menu loads.
		Run("click Tutorial abcdef");
		Assert.Equal("tutorial", Application.loadedLevelName);
		Run("type Line7 Sam", "click Tutorial abcdef");
		Assert.Equal(("Sam", 1, "UIMainMenu"), (PlayerPrefs.GetString("Name"), PlayerPrefs.GetInt("Played"), Application.loadedLevelName));
	}

	[Fact]
	public void MainMenuSetsUpAdsAndRunsItsButtons()
	{
		Load("UIMainMenu");
		Assert.Contains("MoPubAds.initBanner banner-ad-unit TopCenter", Log);
		Assert.Contains("MoPubAds.showBanner banner-ad-unit", Log);
		Assert.Equal(1, PlayerPrefs.GetInt("Menu"));
		// Escape opens the exit panel in place of the game panel, No closes it and Yes quits; rate
		// us opens a market link and saves isRateUsDone.
		Run("click Menu Click", "click Menu OnMoreGamesClick", "click Menu OnRateUsClick", "key Escape");
		Assert.Contains("Menu plays click", Log);
		Assert.Contains("Application.OpenURL market://", Log);
		Assert.Equal(1, PlayerPrefs.GetInt("isRateUsDone"));
		Assert.Equal((null, true), (Find("GamePanel"), Find("ExitPanel") != null));
		Run("click Menu OnNoClick");
		Assert.Equal((true, null), (Find("GamePanel") != null, Find("ExitPanel")));
		Run("click Menu OnExitClick", "click Menu OnYesClick");
		Assert.True(Engine.quit);
		Run("click Menu OnPlayClick");
		Assert.Equal("UILevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionOpensUnlockedLevelsAndQuickFights()
	{
		PlayerPrefs.SetString("Name", "Sam");
		PlayerPrefs.SetInt("unlockedLevels", 2);
		PlayerPrefs.SetInt("CompleteLevel", 1);
		Load("UILevelSelection");
		Assert.Equal("Sam", Get<Text>("PlayerName").text);
		// Level 2 is open and level 3 locked; a locked level only shows the lock panel, an open
		// one saves its number and shows its versus panel and boxer.
		Assert.Equal((null, true, true), (Find("Levels/Level2/Lock"), Find("Levels/Level3/Lock") != null, Find("Levels/Level1/Complete") != null));
		Run("click LevelSelection OnLevelClick 3");
		Assert.NotNull(Find("LockPanel"));
		Run("click LevelSelection OnLevelClick 2");
		Assert.Equal(2, PlayerPrefs.GetInt("levelNumber"));
		Assert.Equal((true, true, null), (Find("Panel2") != null, Find("Boxer2") != null, Find("Levels")));
		Run("click LevelSelection OnBackClickArrowVs");
		Assert.Equal((null, true), (Find("Panel2"), Find("Levels") != null));
		// A quick fight saves level 0 and a PlayerId from 0 to 4, whose panel is numbered one
		// higher.
		Run("click LevelSelection QuickFight");
		int id = PlayerPrefs.GetInt("PlayerId");
		Assert.Equal(0, PlayerPrefs.GetInt("levelNumber"));
		Assert.InRange(id, 0, 4);
		Assert.NotNull(Find("Panel" + (id + 1)));
		Run("click LevelSelection OnNextClick");
		Assert.Equal("GP", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(7, 5)]
	public void UnlockedLevelsAreKeptWithinOneToFive(int saved, int unlocked)
	{
		// The saved count is clamped, 0 to 1 and 7 to 5, and the locks follow the clamped value.
		PlayerPrefs.SetInt("unlockedLevels", saved);
		Load("UILevelSelection");
		Assert.Equal(unlocked, PlayerPrefs.GetInt("unlockedLevels"));
		Assert.Equal(unlocked < 5, Find("Levels/Level5/Lock") != null);
		Assert.Equal(unlocked < 2, Find("Levels/Level2/Lock") != null);
	}
}

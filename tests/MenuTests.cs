/*
 * Runs the Conver menu, Help, LevelSelect and Loading scenes through Play and checks saved
 * PlayerPrefs, the x scale of panels and icons, printed sound, URL and ad lines, and
 * EngineHost.scene after each change. Tests that need saved values call Play.Reset, set
 * PlayerPrefs and only then Play.Load, so the scene reads them on its first frame.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 5: main menu, settings, help, level select, loading.</summary>
public class MenuTests {
	[Fact]
	public void MainMenuSavesFirstProgressAndOpensItsScreens() {
		Play.Start("Conver");
		// Opening the main menu on a fresh start saves level 1 as reached.
		Assert.Equal(1, PlayerPrefs.GetInt("level", 0));
		Play.Run("tap SetBtn", "wait 0.5");
		Assert.Equal(1, Play.Scale("uiSet"));
		Play.Run("tap SetBtn", "wait 0.5");
		Assert.Equal(0, Play.Scale("uiSet"));
		var output = Play.Run("tap MoreGamesBtn", "tap FbBtn", "tap TtBtn", "tap RemoveAdsBtn");
		Assert.Contains("music MainmenuBgm", output);
		foreach (var url in new[] { Play.Gm.moreGamesUrl, Play.Gm.fbUrl, Play.Gm.ttUrl }) Assert.Contains("OpenURL " + url, output);
		Assert.Contains("remove ads: not paid", output);
		// A double tap on Start must still end in LevelSelect.
		Play.Run("tap StartBtn", "tap StartBtn", "wait 0.1");
		Assert.Equal("LevelSelect", EngineHost.scene);
		Play.Load("Conver");
		Play.Run("key Escape", "wait 0.1");
		Assert.True(EngineHost.quit);
	}

	[Fact]
	public void SettingsShowTheSavedStateAndStoreIt() {
		Play.Reset();
		PlayerPrefs.SetInt("IsSoundOn", 0);
		Play.Load("Conver");
		Assert.False(Play.Get<tk2dUIToggleButton>("SoundBtn").IsOn);
		Assert.True(Play.Get<tk2dUIToggleButton>("MusicBtn").IsOn);
		// A win sound played with sound off must never reach the output, as the final assert
		// checks.
		MySoundManager.GetInstance().PlaySound("win");
		Assert.EndsWith("music stopped\n", Play.Run("tap MusicBtn").ReplaceLineEndings("\n"));
		Assert.False(Play.Gm.IsBgmOn);
		Play.Run("tap SoundBtn");
		Assert.True(Play.Gm.IsSoundOn);
		Assert.EndsWith("music MainmenuBgm\n", Play.Run("tap MusicBtn").ReplaceLineEndings("\n"));
		Assert.True(Play.Gm.IsBgmOn);
		Assert.DoesNotContain("sound win", Play.Run());
	}

	[Fact]
	public void HelpClosesBackToTheMenu() {
		Play.Start("Conver");
		Play.Run("tap HelpBtn", "wait 0.1");
		Assert.Equal("Help", EngineHost.scene);
		Assert.Contains("OpenURL " + Play.Gm.fbUrl, Play.Run("tap FbBtn"));
		Play.Run("tap CloseBtn", "wait 0.1");
		Assert.Equal("Conver", EngineHost.scene);
	}

	[Fact]
	public void LevelSelectShowsStarsAndLocksAndStartsOnlyUnlockedLevels() {
		Play.Reset();
		PlayerPrefs.SetInt("level", 3);
		PlayerPrefs.SetInt("levelGainStar1", 2);
		Play.Load("LevelSelect");
		var first = Play.Get<Level_new01>("Level01");
		Assert.Equal("1", first.levelIndexText.text);
		// Two saved stars show as the first two star icons at full scale and the third at zero.
		Assert.Equal(new[] { 1f, 1f, 0f }, System.Array.ConvertAll(first.gainStars, s => s.transform.localScale.x));
		Assert.Equal(0, Play.Get<Level_new01>("Level03").lockObj.transform.localScale.x);
		var locked = Play.Get<Level_new01>("Level04");
		Assert.Equal(1, locked.lockObj.transform.localScale.x);
		Assert.Equal(0, locked.levelIndexText.transform.localScale.x);
		// Level04 is past the saved level 3, so tapping it leaves the scene unchanged.
		Play.Run("tap Level04", "wait 0.1");
		Assert.Equal("LevelSelect", EngineHost.scene);
		Play.Run("tap Level03");
		Assert.Equal(3, Play.Gm.curLevel);
		Assert.Equal(1, Play.Scale("notTouch"));
		Assert.True(SelectCars.instance.isMove);
		Play.Run("wait 0.1");
		Assert.Equal("Loading", EngineHost.scene);
		Play.Load("LevelSelect");
		Play.Run("tap BackBtn", "wait 0.1");
		Assert.Equal("Conver", EngineHost.scene);
	}

	[Fact]
	public void LoadingResetsCapsTheLevelAndFillsTheBarBeforeTheScene() {
		// Level 31 is capped at 30 by loading, which also clears isWin and starts the bar at zero
		// width.
		Play.Start("Conver", 31);
		Play.Gm.isWin = true;
		Play.Gm.GotoLoadingScene();
		Play.Run("wait 0.9");
		Assert.Equal(30, Play.Gm.curLevel);
		Assert.False(Play.Gm.isWin);
		Assert.Equal(0, Play.Get<tk2dTiledSprite>("progressBar").dimensions.x);
		float widest = 0;
		// Frames are stepped one at a time so the width read just before Game replaces Loading is
		// the bar's final value, 682.
		while (EngineHost.scene == "Loading") {
			widest = Play.Get<tk2dTiledSprite>("progressBar").dimensions.x;
			EngineHost.Step(1f / 30);
		}
		Assert.Equal(682, widest);
		Assert.Equal("Game", EngineHost.scene);
	}
}

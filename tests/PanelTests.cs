/*
 * Wins, loses and pauses levels through Play and checks the panels, stars earned, saved progress,
 * time scale and the scene each button leads to. The Win helper stops the clock and fixes
 * allGameTime at 100, so the time left it is given sets the star count, then drops every rubbish
 * up to the level's total into the box.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 13 to 15: the win, lose and pause panels.</summary>
public class PanelTests {
	/// <summary>Wins the level by its rubbish, with the clock stopped at the given time left.</summary>
	static void Win(float left) {
		Play.Gm.IsComputeTime = false;
		Play.Gm.allGameTime = 100;
		Play.Gm.residueGameTime = left;
		for (int i = 1; i <= Play.Gm.curLevelTotalNum; i++) Play.Run($"enter RubbishBox Rubbish{i}");
		Play.Run("wait 0.6");
	}

	[Fact]
	public void WinPanelSavesStarsAndProgressShowsThemAndGoesOn() {
		Play.Reset();
		PlayerPrefs.SetInt("level", 1);
		Play.Load("Game");
		// A level just started has nearly all its time left, which earns three stars and saves
		// level 2 as reached.
		var output = Play.Run("enter RubbishBox Rubbish1", "wait 0.6");
		var win = Play.Get<UI_Win>("UI_Win");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(3, Play.Gm.curLevelGainStarNum);
		Assert.Equal(3, PlayerPrefs.GetInt("levelGainStar1", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("level", 0));
		// Stars scale in one after another: at 0.6 s the third is at zero, at 1 s the first is
		// full and the third growing, at 2 s all are full with the buttons shown.
		Assert.Equal(0, win.stars[2].transform.localScale.x);
		Assert.Equal(0, Play.Scale("winButtons"));
		Play.Run("wait 0.4");
		Assert.Equal(1, win.stars[0].transform.localScale.x);
		Assert.True(win.stars[2].transform.localScale.x < 1);
		output = Play.Run("wait 1");
		Assert.Equal(1, win.stars[2].transform.localScale.x);
		Assert.Equal(1, Play.Scale("winButtons"));
		Assert.Equal(3, output.Split("sound showStar").Length - 1);
		Play.Run("tap NextLevelBtn", "wait 2.5");
		Assert.Equal("Game", EngineHost.scene);
		Assert.Equal(2, Play.Gm.curLevel);
		Assert.Equal(1, Time.timeScale);
		Win(50);
		Play.Run("wait 1", "tap SelectLevelBtn", "wait 2.5");
		Assert.Equal("LevelSelect", EngineHost.scene);
		// Back in LevelSelect, level 3 is unlocked and level 2's two stars leave its third icon at
		// zero.
		Assert.Equal(0, Play.Get<Level_new01>("Level03").lockObj.transform.localScale.x);
		Assert.Equal(1, Play.Get<Level_new01>("Level01").gainStars[2].transform.localScale.x);
		Assert.Equal(0, Play.Get<Level_new01>("Level02").gainStars[2].transform.localScale.x);
	}

	/// <summary>
	/// With allGameTime 100, 80 or more left earns three stars, 50 to 79 two, and less one.
	/// </summary>
	[Theory]
	[InlineData(80, 3)]
	[InlineData(79, 2)]
	[InlineData(50, 2)]
	[InlineData(49, 1)]
	public void StarsComeFromTheShareOfTimeLeft(float left, int stars) {
		Play.Start("Game");
		Win(left);
		Assert.Equal(stars, Play.Gm.curLevelGainStarNum);
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsProgressAndBestStars() {
		Play.Reset();
		PlayerPrefs.SetInt("level", 5);
		PlayerPrefs.SetInt("levelGainStar2", 3);
		Play.Load("Game", 2);
		// Replaying level 2 for one star keeps its best of three and the saved level 5.
		Win(10);
		Assert.Equal(1, Play.Gm.curLevelGainStarNum);
		Assert.Equal(3, PlayerPrefs.GetInt("levelGainStar2", 0));
		Assert.Equal(5, PlayerPrefs.GetInt("level", 0));
	}

	[Fact]
	public void NextAfterTheLastLevelGoesToLevelSelect() {
		Play.Start("Game", 30);
		Win(90);
		Play.Run("wait 1", "tap NextLevelBtn", "wait 2.5");
		Assert.Equal("LevelSelect", EngineHost.scene);
	}

	[Fact]
	public void RunningOutOfTimeShowsTheLosePanel() {
		Play.Start("Game");
		// With one second left the lose panel appears between 0.9 and 1.1 s, freezing time and
		// printing an interstitial ad.
		Play.Gm.residueGameTime = 1;
		Play.Run("wait 0.9");
		Assert.Null(Play.Find("UI_Lose"));
		var output = Play.Run("wait 0.2");
		Assert.NotNull(Play.Find("UI_Lose"));
		Assert.True(Play.Gm.isLose);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("ad InterstitialHouseAd", output);
		Play.Run("tap ReStartBtn", "wait 2.5");
		Assert.Equal("Game", EngineHost.scene);
		Assert.False(Play.Gm.isLose);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTimeAndTheWheelUntilContinueOrHide() {
		Play.Start("Game");
		var wheel = Play.Get<PanCtrl>("Wheel");
		Play.Run("touch 230 150", "wait 0.1", "drag 230 230", "wait 0.1");
		float left = Play.Gm.residueGameTime;
		// Pausing freezes the remaining time, resets the wheel from 45 to 0 and turns the star to
		// 90 degrees.
		Play.Run("tap PauseBtn", "wait 1");
		Assert.True(Play.Gm.isPause);
		Assert.Equal(left, Play.Gm.residueGameTime);
		Assert.Equal(0, wheel.angle);
		Assert.Equal(90, Play.Find("star").transform.localEulerAngles.z, 1);
		Play.Run("lift", "wait 0.1", "tap ContinueBtn");
		Assert.True(Play.Gm.SliderTouchIsActive);
		Play.Run("wait 0.1");
		Assert.Null(Play.Find("UI_Pause"));
		Assert.False(Play.Gm.isPause);
		Assert.Equal(0, wheel.angle);
		// After Continue the wheel works again: dragging up turns it to −45 and the clock runs.
		Play.Run("touch 230 150", "wait 0.1", "drag 230 70", "wait 0.1");
		Assert.Equal(-45, wheel.angle, 2);
		Assert.True(Play.Gm.residueGameTime < left);
		// Hide slides the items left past −4.3 before the panel closes and time resumes.
		Play.Run("lift", "tap PauseBtn", "wait 0.1", "tap Hide", "wait 0.3");
		Assert.True(Play.Find("items").transform.localPosition.x < -4.3f);
		Play.Run("wait 0.3");
		Assert.Null(Play.Find("UI_Pause"));
		Assert.Equal(1, Time.timeScale);
		Play.Run("tap PauseBtn", "wait 0.1", "tap MainmenuBtn", "wait 2.5");
		Assert.Equal("Conver", EngineHost.scene);
	}
}

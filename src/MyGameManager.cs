using UnityEngine;

/// <summary>
/// The game's shared state and its scene changes, one instance for the whole game.
/// </summary>
public class MyGameManager {
	static MyGameManager instance;

	public int curLevel;
	public bool isWin;
	public bool isLose;
	public bool SliderTouchIsActive = true;
	public bool IsComputeTime;
	public int curLevelTotalNum;
	public int curLevelGainStarNum;
	public float residueGameTime;
	public float allGameTime;
	public string loadingSceneName;

	public string moreGamesUrl = "https://play.google.com/store/apps";
	public string fbUrl = "https://www.facebook.com/";
	public string ttUrl = "https://twitter.com/";

	public static MyGameManager GetInstance () {
		if (instance == null) {
			instance = new MyGameManager ();
		}
		return instance;
	}

	/// <summary>
	/// The pause panel freezes time for as long as it is up, so a frozen time scale is the pause.
	/// </summary>
	public bool isPause {
		get { return Time.timeScale == 0; }
	}

	public bool IsSoundOn {
		get { return PlayerPrefs.GetInt ("IsSoundOn", 1) == 1; }
		set { PlayerPrefs.SetInt ("IsSoundOn", value ? 1 : 0); }
	}

	public bool IsBgmOn {
		get { return PlayerPrefs.GetInt ("IsBgmOn", 1) == 1; }
		set { PlayerPrefs.SetInt ("IsBgmOn", value ? 1 : 0); }
	}

	/// <summary>
	/// Clears the last level's outcome before the next one loads.
	/// </summary>
	public void ResetGameData () {
		isWin = false;
		isLose = false;
		IsComputeTime = false;
		SliderTouchIsActive = true;
		curLevelTotalNum = 0;
		curLevelGainStarNum = 0;
	}

	public void GotoConverScene () {
		Application.LoadLevel ("Conver");
	}
	public void GotoLevelSelectScene () {
		Application.LoadLevel ("LevelSelect");
	}
	public void GotoHelpScene () {
		Application.LoadLevel ("Help");
	}
	/// <summary>
	/// The loading screen, then the level scene, which plays curLevel.
	/// </summary>
	public void GotoLoadingScene () {
		GotoLoading ("Game");
	}
	public void GotoLoadingLevelSelect () {
		GotoLoading ("LevelSelect");
	}
	public void GotoLoadingConver () {
		GotoLoading ("Conver");
	}
	void GotoLoading (string sceneName) {
		loadingSceneName = sceneName;
		Application.LoadLevel ("Loading");
	}

	public void PressMoreGamesBtn () {
		Application.OpenURL (moreGamesUrl);
	}
	public void PressFbBtn () {
		Application.OpenURL (fbUrl);
	}
	public void PressTtBtn () {
		Application.OpenURL (ttUrl);
	}
	public void PressRemoveAdsBtn () {
		SDKManager.Instance ().BuyRemoveAds ();
	}
}

/*
 * Drives the title screen. Awake keeps the screen from sleeping, restores timeScale to 1 and
 * disables the bg collider. Start seeds the saved level at 1 on first run, plays the menu music
 * and collapses the settings panel to zero X scale. Button handlers forward to MyGameManager.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core.Easing;

public class UI_Conver : MonoBehaviour {
    public GameObject uiSet;
	public BoxCollider bg;
	bool isShowSet;
	// Use this for initialization
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (Time.timeScale != 1) {
			Time.timeScale = 1;
		}
		bg.enabled = false;

	}
	void Start () {
		// Only a first run writes the key, so saved progress is never reset here.
		if (!PlayerPrefs.HasKey("level")) {
			PlayerPrefs.SetInt ("level",1);
		}
		MySoundManager.GetInstance ().PlayBgm (MySoundManager.BgmType.MainmenuBgm);
		uiSet.transform.localScale = new Vector3 (0,1,1);
	}
    void Update()
    {
        GameData.CheckExitGame();
    }
	void PressRemoveAdsBtn()
	{
		MyGameManager.GetInstance ().PressRemoveAdsBtn ();
	}
	void PressMoreGamesBtn()
	{
		MyGameManager.GetInstance ().PressMoreGamesBtn ();
	}
	void PressFbBtn()
	{
		MyGameManager.GetInstance ().PressFbBtn ();
	}
    void PressTtBtn()
    {
        MyGameManager.GetInstance().PressTtBtn();
    }
	void PressStartBtn(tk2dUIItem item)
	{
		// Disabling the pressed item stops a second tap from starting the scene change again.
		item.enabled = false;
		MyGameManager.GetInstance ().GotoLevelSelectScene ();
		bg.enabled = true;

	}
	void PressSetBtn()
	{
		isShowSet = !isShowSet;
		ShowSet ();
	}
	void PressHelpBtn(tk2dUIItem item)
	{
		item.enabled = false;
		MyGameManager.GetInstance ().GotoHelpScene ();
		bg.enabled = true;

	}
	void ShowSet()
	{
		if (isShowSet) {
			// Killing first stops an earlier, unfinished tween from fighting the new one over
			// localScale.
			HOTween.Kill (uiSet.transform);
			HOTween.To (uiSet.transform, 0.3f, new TweenParms ().Prop ("localScale", Vector3.one));
		} else {
			HOTween.Kill (uiSet.transform);
			HOTween.To (uiSet.transform, 0.3f, new TweenParms ().Prop ("localScale", new Vector3(0,1,1)));
		}

	}

    



}

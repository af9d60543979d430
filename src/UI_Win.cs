/*
 * Win panel. Awake freezes time, hides the win buttons, and awards stars by the ratio of remaining
 * to total game time. Start saves the best star count for the level and may raise the saved level.
 * The stars then grow in one after another, each started from the previous tween's OnComplete.
 * After the last, the rate dialog runs, and its callback brings in the buttons.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core.Easing;

public class UI_Win : MonoBehaviour {
	public BoxCollider bg;
	public GameObject itemsObj;
	public GameObject[] stars;
	int gainStarNum;
	public  GameObject admobInterstitial;
	// Use this for initialization
	void Awake () {
		if (Time.timeScale != 0) {
			Time.timeScale = 0;
		}
		this.transform.position=new Vector3(0,100,-6);
		UITween.SetTweenHide ("winButtons");
		// A ratio of 0.8 or more gives three stars, 0.5 up to 0.8 gives two, and anything lower
		// gives one.
		if (MyGameManager.GetInstance().residueGameTime/MyGameManager.GetInstance().allGameTime >= 0.8) {
			MyGameManager.GetInstance().curLevelGainStarNum=3;		
		} else if(MyGameManager.GetInstance().residueGameTime/MyGameManager.GetInstance().allGameTime <= 0.8 && MyGameManager.GetInstance().residueGameTime/MyGameManager.GetInstance().allGameTime >= 0.5){		
			MyGameManager.GetInstance().curLevelGainStarNum=2;	
		}else{
			MyGameManager.GetInstance().curLevelGainStarNum=1;
		}
		SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialHouseAd);

	}
	void Start () {
		// Only a better result overwrites the saved star count; a replay with fewer stars keeps
		// the old count.
		if (PlayerPrefs.GetInt ("levelGainStar" + MyGameManager.GetInstance ().curLevel, 0) < MyGameManager.GetInstance().curLevelGainStarNum) {
			PlayerPrefs.SetInt ("levelGainStar" + MyGameManager.GetInstance ().curLevel, MyGameManager.GetInstance ().curLevelGainStarNum);
		}
		ShowFirstStar ();
		int levelProgress = PlayerPrefs.GetInt ("level", 0);
		// With a saved level of 5, finishing level 5 stores 6, while replaying level 3 leaves it
		// at 5.
		if (MyGameManager.GetInstance ().curLevel >= levelProgress) {
			PlayerPrefs.SetInt ("level", levelProgress + 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void PressFbBtn()
    {
        MyGameManager.GetInstance().PressFbBtn();
    }
    void PressTtBtn()
    {
        MyGameManager.GetInstance().PressTtBtn();
    }
    void PressMoreGamesBtn()
	{
		MyGameManager.GetInstance ().PressMoreGamesBtn ();
	}
	void PressRemoveAdsBtn()
	{
		MyGameManager.GetInstance ().PressRemoveAdsBtn ();
	}
	void PressNextLevelBtn(tk2dUIItem item)
	{
		item.enabled = false;
		Debug.Log ("PressNextLevelBtn");
		// Level 30 is the highest, matching the clamp on the loading screen, so Next goes to level
		// select instead.
		if (MyGameManager.GetInstance ().curLevel >= 30) {
						PressSelectLevelBtn (item);
				} else {
						MyGameManager.GetInstance ().curLevel++;
						MyGameManager.GetInstance ().GotoLoadingScene ();	
						bg.center = new Vector3 (0, 0, -2);
				}
	}
	void PressReStartBtn(tk2dUIItem item)
	{
		item.enabled = false;
		Debug.Log ("PressReStartBtn");
		MyGameManager.GetInstance ().GotoLoadingScene ();	 
		bg.center = new Vector3 (0, 0, -2);
	}
	void PressSelectLevelBtn(tk2dUIItem item)
	{
		item.enabled = false;
		Debug.Log ("PressSelectLevelBtn");
		MyGameManager.GetInstance ().GotoLoadingLevelSelect ();	
		bg.center = new Vector3 (0, 0, -2);
	}
	void PressMainmenuBtn(tk2dUIItem item)
	{
		item.enabled = false;
		MyGameManager.GetInstance ().GotoLoadingConver ();
		bg.center = new Vector3 (0, 0, -2);

	}
	void ShowTween()
	{
	}

	void ShowGainStar(int num)
	{
	}


	void ShowFirstStar()
	{
		// All three stars start at zero scale so any star that is not earned stays invisible.
		stars [0].transform.localScale = Vector3.zero;
		stars [1].transform.localScale = Vector3.zero;
		stars [2].transform.localScale = Vector3.zero;
		// Time-scale-independent because Awake set timeScale to 0.
		HOTween.To (stars[0].transform, 0.3f, new TweenParms ().Prop ("localScale", Vector3.one).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete (ShowSecondStar));
		AudioController.Play ("showStar");
	}
	void ShowSecondStar()
	{
		if (MyGameManager.GetInstance ().curLevelGainStarNum >= 2) {
						HOTween.To (stars [1].transform, 0.3f, new TweenParms ().Prop ("localScale", Vector3.one).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete (ShowThirdStar));
						AudioController.Play ("showStar");
				} else {
						// An unearned star is skipped straight to the next step, so the chain
						// always reaches ShowRatemeDialog.
						ShowThirdStar ();
				}

	}
	void ShowThirdStar()
	{
		if (MyGameManager.GetInstance ().curLevelGainStarNum >= 3) {
						HOTween.To (stars [2].transform, 0.3f, new TweenParms ().Prop ("localScale", Vector3.one).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete (ShowRatemeDialog));
						AudioController.Play ("showStar");
				} else {
						ShowRatemeDialog ();
				}
	}
    public void ShowButtons()
    {
        UITween.ShowTween("winButtons");
    }

    public void ShowRatemeDialog()
    {
        // The buttons appear only when CompleteLevel invokes this callback.
        RatemeLevelHandler.GetInstance().CompleteLevel(MyGameManager.GetInstance().curLevel.ToString(), () =>
        {
            ShowButtons();
        });
    }
}

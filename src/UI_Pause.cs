/*
 * Pause panel. Awake shows a house interstitial and freezes the game with timeScale 0. Start loops
 * a pulse and a spin on the star using time-scale-independent updates, so they run while the game
 * is frozen. Continue and HideComplete both restore timeScale to 1, turn SliderTouchIsActive back
 * on and destroy the panel. The restart, level-select and menu buttons leave timeScale for the
 * next scene to reset.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core.Easing;

public class UI_Pause : MonoBehaviour {
	public GameObject itemObj;
	public GameObject star;
	public BoxCollider bg;
	// Use this for initialization
	void Awake () {
		SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialHouseAd);
		if (Time.timeScale != 0) {
			Time.timeScale = 0;
		}
		this.transform.position=new Vector3(0,100,-6);
	}
	void Start () {
		ShowStar ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void ShowStar()
	{
		if (star != null) {
			// Yoyo with -1 loops scales the star to 0.5 and back forever.
			HOTween.To(star.transform,1.5f,new TweenParms().Prop("localScale",Vector3.one*0.5f).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(-1,LoopType.YoyoInverse));
			// Incremental looping adds 180° each 2-second cycle, so the rotation keeps turning
			// instead of snapping back.
			HOTween.To(star.transform,2,new TweenParms().Prop("localRotation",new Vector3(0,0,180)).Loops(-1,LoopType.Incremental).UpdateType(UpdateType.TimeScaleIndependentUpdate).Ease(EaseType.Linear));
		}
	}
	void PressFbBtn()
	{
		MyGameManager.GetInstance ().PressFbBtn ();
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
	void PressContinueBtn(tk2dUIItem item)
	{
		item.enabled = false;
		Debug.Log ("PressContinueBtn");
		if (Time.timeScale != 1) {
			Time.timeScale = 1;
		}
		MyGameManager.GetInstance().SliderTouchIsActive=true;
		Destroy (gameObject);
	}
	void Show(){
		// Time-scale-independent, since the game is frozen while this panel is up.
		HOTween.To (itemObj.transform, 0.5f, new TweenParms ().Prop ("localPosition", new Vector3 (-4.3f, 0, -0.5f)).UpdateType(UpdateType.TimeScaleIndependentUpdate));
	}
	void Hide(){

		// The panel is destroyed only when the slide-out finishes, through HideComplete.
		HOTween.To (itemObj.transform, 0.5f, new TweenParms ().Prop ("localPosition", new Vector3 (-9.5f, 0, -0.5f)).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(HideComplete));
	}
	void HideComplete(){
		if (Time.timeScale != 1) {
			Time.timeScale = 1;
		}
		MyGameManager.GetInstance().SliderTouchIsActive=true;
		Destroy (gameObject);
	}

}

/*
 * Lose panel. Awake freezes the game with timeScale 0, shows a house interstitial and moves the
 * panel to (0,100,-6). Each navigation button disables itself, calls MyGameManager and moves the
 * bg collider's centre to z -2.
 */
using UnityEngine;

public class UI_Lose : MonoBehaviour {
	public BoxCollider bg;
	public  GameObject admobInterstitial;
	// Use this for initialization
	void Awake () {
		// With timeScale at 0, scaled-time game logic stops while the panel is open.
		if (Time.timeScale != 0) {
			Time.timeScale = 0;
		}

		SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialHouseAd);
		this.transform.position=new Vector3(0,100,-6);
	}
	void Start () {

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
	void PressReStartBtn(tk2dUIItem item)
	{
		item.enabled = false;
		Debug.Log ("PressReStartBtn");
		MyGameManager.GetInstance ().GotoLoadingScene ();	 
		// Moving the collider's centre to z -2 repositions it while the scene change runs.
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
}

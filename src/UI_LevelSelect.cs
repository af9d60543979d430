/*
 * Level-select screen: it resets timeScale to 1, plays the menu music, and forwards its buttons to
 * MyGameManager.
 */
using UnityEngine;

public class UI_LevelSelect : MonoBehaviour {
	public  GameObject  admobInterstitial;
	// Use this for initialization
	void Awake () {
		// The pause, lose and win panels set timeScale to 0 before they navigate away, so it is
		// restored here.
		if (Time.timeScale != 1) {
			Time.timeScale = 1;
		}

	}
	void Start () {
		MySoundManager.GetInstance ().PlayBgm (MySoundManager.BgmType.MainmenuBgm);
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
	void PressBackBtn(tk2dUIItem item)
	{
		item.enabled = false;
		MyGameManager.GetInstance ().GotoConverScene ();	
	}



}

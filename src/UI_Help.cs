/*
 * Help screen: plays the menu music, polls GameData.CheckExitGame each frame, and returns to the
 * title scene on close, disabling the close button first.
 */
using UnityEngine;

public class UI_Help : MonoBehaviour {
	public BoxCollider bg;
	// Use this for initialization
	void Start () {
		bg.enabled = false;
		MySoundManager.GetInstance ().PlayBgm (MySoundManager.BgmType.MainmenuBgm);
	}
	
	// Update is called once per frame
	void Update () {
		GameData.CheckExitGame();
	}
	void CloseBtn(tk2dUIItem item)
	{
		item.enabled = false;
		MyGameManager.GetInstance ().GotoConverScene ();
		bg.enabled = true;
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
}

/*
 * Settings toggles. Awake copies the stored sound and music flags into the buttons. Pressing music
 * also starts or stops the menu music at once, while pressing sound only stores the flag.
 */
using UnityEngine;

public class UI_Setting : MonoBehaviour {
	public tk2dUIToggleButton soundBtn;
	public tk2dUIToggleButton musicBtn;
	public GameObject musicXieGang;
	public GameObject soundXieGang;
	// Use this for initialization
	void Awake () {
		// Done in Awake, so the buttons show the saved state before anything reads them.
		soundBtn.IsOn = MyGameManager.GetInstance ().IsSoundOn;
		musicBtn.IsOn = MyGameManager.GetInstance ().IsBgmOn;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void PressSoundBtn(tk2dUIToggleButton item)
	{
		Debug.Log (item.IsOn);
		MyGameManager.GetInstance ().IsSoundOn = item.IsOn;
	}
	void PressMusicBtn(tk2dUIToggleButton item)
	{
		Debug.Log (item.IsOn);
		MyGameManager.GetInstance ().IsBgmOn = item.IsOn;
		if (item.IsOn) {
			MySoundManager.GetInstance ().PlayBgm (MySoundManager.BgmType.MainmenuBgm);		
		} else {
			MySoundManager.GetInstance().StopBgm();		
		}

	}
}

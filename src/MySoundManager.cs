using UnityEngine;

/// <summary>
/// Music plays only while IsBgmOn, effects only while IsSoundOn.
/// </summary>
public class MySoundManager {
	public enum BgmType { MainmenuBgm }

	static MySoundManager instance;

	public static MySoundManager GetInstance () {
		if (instance == null) {
			instance = new MySoundManager ();
		}
		return instance;
	}

	public void PlayBgm (BgmType type) {
		if (MyGameManager.GetInstance ().IsBgmOn) {
			AudioController.PlayMusic (type.ToString ());
		}
	}
	public void StopBgm () {
		AudioController.StopMusic ();
	}
	public void PlaySound (string name) {
		if (MyGameManager.GetInstance ().IsSoundOn) {
			AudioController.Play (name);
		}
	}
}

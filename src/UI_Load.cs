/*
 * Loading screen that resets the game data and clamps curLevel at 30. After one second it begins
 * loading the scene named by loadingSceneName, and widens the bar as the load progresses.
 */
using UnityEngine;

public class UI_Load : MonoBehaviour {
	private AsyncOperation ao;
	public tk2dTiledSprite tts;
	public GameObject admobInterstitial;
	// Use this for initialization
	void Start () {
		if (Time.timeScale != 1) {
			Time.timeScale = 1;
		}
		MyGameManager.GetInstance ().ResetGameData ();
		if (MyGameManager.GetInstance ().curLevel >= 30) {
			MyGameManager.GetInstance().curLevel=30;		
		}
		tts.dimensions = new Vector2 (0, 40);
		Invoke ("Load", 1f);
	}
	void Load()
	{
		ao = Application.LoadLevelAsync(MyGameManager.GetInstance().loadingSceneName);
	}
	// Update is called once per frame
	void Update () {
		if (ao != null) {
			// The width is progress times 682 at a height of 40; a progress of 0.5 gives 341.
			tts.dimensions=new Vector2(ao.progress*682,40);
		}
	}
}

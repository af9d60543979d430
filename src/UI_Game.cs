using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's screen: the parking bars and hint, the level's countdown and the pause button.
/// </summary>
public class UI_Game : MonoBehaviour {
	public static UI_Game instance;
	public Image progressBar;
	public tk2dUIScrollbar bar;
	public tk2dSprite p_bg;
	public tk2dSprite p_img;
	public Car carTarget;
	public float gameTime = 120;
	public GameObject loseObj;
	public GameObject pauseObj;

	void Awake () {
		instance = this;
	}
	void Start () {
		MyGameManager.GetInstance ().allGameTime = gameTime;
		MyGameManager.GetInstance ().residueGameTime = gameTime;
		MyGameManager.GetInstance ().IsComputeTime = true;
	}

	void Update () {
		MyGameManager gm = MyGameManager.GetInstance ();
		if (!gm.IsComputeTime) {
			return;
		}
		gm.residueGameTime -= Time.deltaTime;
		// Running out of time loses the level; a win has already stopped the count.
		if (gm.residueGameTime <= 0) {
			gm.residueGameTime = 0;
			gm.IsComputeTime = false;
			gm.isLose = true;
			Instantiate (loseObj);
		}
	}
	void PressPauseBtn () {
		Instantiate (pauseObj);
	}
}

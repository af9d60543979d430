using UnityEngine;

/// <summary>
/// Counts rubbish inside the trigger and shows the win once the level's target is met.
/// </summary>
public class RubbishBox : MonoBehaviour {
	public GameObject winObj;

    /// <summary>
    /// Targets per level, indexed by curLevel-1; levels above 30 or below 1 go out of range.
    /// </summary>
    int[] collectRubbishes = { 1, 2, 2, 3, 3, 3, 4, 4, 4, 4, 4, 5, 5, 5, 5, 5, 6, 6, 6, 6, 6, 6, 7, 7, 7, 7, 7, 7, 7, 10 };
	private bool isShowWin = false;
	private int num;

	void Start () {
		MyGameManager.GetInstance ().curLevelTotalNum = collectRubbishes [MyGameManager.GetInstance ().curLevel-1];
	}

	void Update ()
    {
		// Exit decrements the count, so rubbish that falls out no longer counts.
		if (num >= collectRubbishes [MyGameManager.GetInstance ().curLevel-1] && !isShowWin)
        {
			isShowWin = true;
			// The half-second delay lets the win wait briefly; ShowWin then rechecks the count and
			// the win and lose flags.
			Invoke("ShowWin",0.5f);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Rubbish") 
		{
			num ++;
			Debug.Log(other.name);
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Rubbish") 
		{
			num --;
		}
	}

	void ShowWin()
	{
		// Skips the win if the level was already decided, or if rubbish left during the delay;
		// then the win is scheduled again once the target is met.
		isShowWin = num >= collectRubbishes [MyGameManager.GetInstance ().curLevel-1];
		if (isShowWin && !MyGameManager.GetInstance ().isWin && !MyGameManager.GetInstance ().isLose) 
		{
			Debug.Log ("win");

            UI_Game.instance.progressBar.gameObject.SetActive(false);
            UI_Game.instance.p_bg.gameObject.SetActive(false);
            UI_Game.instance.p_img.gameObject.SetActive(false);
			MyGameManager.GetInstance().isWin = true;
			MyGameManager.GetInstance ().SliderTouchIsActive = false;
			MyGameManager.GetInstance ().IsComputeTime = false;

            MySoundManager.GetInstance().StopBgm();

            GameObject.Instantiate(winObj);
            MySoundManager.GetInstance().PlaySound("win");
        }
	}
}

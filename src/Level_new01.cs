/*
 * Drives one level-select button. The level number comes from the object's name, PlayerPrefs
 * "level" holds the highest unlocked level, and "levelGainStar" plus the index holds the stars
 * earned. Start hides the stars not earned and either the lock or the number. OnEnable attaches
 * the click handler only for unlocked levels, and OnDisable removes it.
 */
using UnityEngine;

public class Level_new01 : MonoBehaviour {
	public GameObject lockObj;
	public tk2dTextMesh levelIndexText;
	public int levelIndex = 0;
	public GameObject[] gainStars;
    private tk2dUIItem item;

    public BoxCollider bg;
    bool isHaveBtnEvent;

	void Awake ()
    {
        var name = this.gameObject.name;
        // A name ending in "07" gives level 7. A name shorter than two characters, or one whose
        // last two characters are not a number, makes Substring or int.Parse throw.
        levelIndex = int.Parse(name.Substring(name.Length-2));
        levelIndexText.text = levelIndex.ToString();
        item = gameObject.GetComponent<tk2dUIItem>();

        bg = GameObject.Find("bg").GetComponent<BoxCollider>();
    }

	void Start ()
    {
        ShowGainStar();
        ShowLockSp();

	}

    void Update() {

    }

	void ShowLockSp(){
		if (levelIndex == 1) {
			lockObj.transform.localScale = Vector3.zero;
			return;
		}

		// With no saved progress the default of 0 keeps every level above 1 locked. Level 1 stays
		// open through the early return above.
		int levelProgress = PlayerPrefs.GetInt ("level", 0);

		if (levelProgress >= levelIndex) {
			lockObj.transform.localScale = Vector3.zero;
		} else {
			lockObj.transform.localScale = Vector3.one;
			levelIndexText.transform.localScale = Vector3.zero;
		}
	}

	void ShowGainStar(){
		int levelGainStar = PlayerPrefs.GetInt ("levelGainStar"+levelIndex, 0);
		// Hides the stars from the earned count upward. For example, 1 hides stars 1 and 2 and
		// leaves only star 0. Any value outside 0 to 2 leaves all three visible, and gainStars
		// needs at least three entries.
		switch (levelGainStar) {
		case 0:
				gainStars [0].transform.localScale = Vector3.zero;
				gainStars [1].transform.localScale = Vector3.zero;
				gainStars [2].transform.localScale = Vector3.zero;
				break;

		case 1:
			gainStars [1].transform.localScale = Vector3.zero;
			gainStars [2].transform.localScale = Vector3.zero;
			break;
		case 2:
			gainStars [2].transform.localScale = Vector3.zero;
			break;


		default:
			break;
		}
	}
    #region item.OnClick
    public void PressLevelBtn()
    {
        item.enabled = false;
        // The chosen level is stored on the game manager before loading begins, and RubbishBox
        // later reads curLevel minus 1 as an index into its targets.
        MyGameManager.GetInstance().curLevel = this.levelIndex;

        GameObject.FindGameObjectWithTag("notTouch").transform.localScale = Vector3.one;
        SelectCars.instance.isMove = true;
        MyGameManager.GetInstance().GotoLoadingScene();
        bg.enabled = true;
    }
     #endregion

    #region item.OnClick
    void OnEnable()
    {
        if (levelIndex == 1)
        {
            item.OnClick += PressLevelBtn;

            isHaveBtnEvent = true;
        }
        else
        {
            int levelProgress = PlayerPrefs.GetInt("level", 0);

            if (levelProgress >= levelIndex)
            {
                item.OnClick += PressLevelBtn;

                isHaveBtnEvent = true;
            }
        }

        
    }
    /// <summary>
    /// isHaveBtnEvent records whether OnEnable subscribed, so a locked level never removes a
    /// handler it did not add.
    /// </summary>
    void OnDisable()
    {
        if (isHaveBtnEvent)
        {
            item.OnClick -= PressLevelBtn; 
        }
        
    }
    #endregion
}

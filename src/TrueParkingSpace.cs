/*
 * Detects when the player's car is parked in this space. When the car is within 10 units, the
 * parking icons are shown. When both StopCube timers exceed 1 and the car is centred sideways, the
 * yaw difference between this space and the object cube2 hit sets a target fill for the progress
 * bar. Once the bar reaches that target with the yaw within 20°, the front motor torque is cut and
 * ShowWin runs 0.6 seconds later. ShowWin sets the win state and opens winObj 9 seconds after
 * that. Otherwise both bars drain and hide.
 */
using UnityEngine;

public class TrueParkingSpace : MonoBehaviour {
	public StopCube cube1;
	public StopCube cube2;
	/// <summary>
	/// When false, only the cubes' renderers are hidden; their timers still run.
	/// </summary>
	public bool isShowCube;
	public GameObject winObj;
	Transform mTransform;
	/// <summary>
	/// Ensures ShowWin is scheduled once, though the win condition stays true on later frames.
	/// </summary>
	bool isShowWin;

	// Use this for initialization
	void Start () {
		if (!isShowCube) {
			cube2.GetComponent<Renderer>().enabled = false;
			cube1.GetComponent<Renderer>().enabled = false;
		}
		mTransform = gameObject.transform;
		transform.position = new Vector3(transform.position.x, 0.1f, transform.position.z);
		if(GameObject.Find("heavyTruck_0313")){
			GameObject.Find("heavyTruck_0313").transform.localScale=new Vector3(1.1f,0.85f,1.1f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		ShowP_bg();
		// InverseTransformPoint gives this space's position in the car's local frame; an x of 0.5
		// or less means the car sits centred sideways on it.
		if (cube1.time > 1 && cube2.time > 1 && Mathf.Abs(UI_Game.instance.carTarget.transform.InverseTransformPoint(mTransform.position).x) <= 0.5) {
			if(!MyGameManager.GetInstance().isWin){
				UI_Game.instance.progressBar.gameObject.SetActive(true);
			}
			float angleDiff=0;
			// A raw Euler difference between 0 and 360, so a car lined up either way can read near
			// 0 or near 360.
			angleDiff= Mathf.Abs(transform.eulerAngles.y - cube2.hitObject.transform.eulerAngles.y);

			float diffTo20=Mathf.Abs(angleDiff-20);				
			float diffTo340=Mathf.Abs(angleDiff-340);
			float bonus=0;
			// This branch is taken when angleDiff is nearer 340 than 20, which is true for any
			// angleDiff above 180.
			if(diffTo20>=diffTo340){
				// Bonus tiers are 0.3 within 5° of alignment, 0.2 within 22°, and 0.1 within 30°,
				// checked at both ends of the range.
				if(angleDiff>=0 && angleDiff<5 ||angleDiff>355 && angleDiff<=360){
					bonus=0.3f;
				}else if(angleDiff>=5 && angleDiff<12 ||angleDiff>338 && angleDiff<=355){
					bonus=0.2f;
				}else if(angleDiff>=12 && angleDiff<20 ||angleDiff>330 && angleDiff<=338){
					bonus=0.1f;
				}
				float fit=0;
				if(angleDiff>340){
					fit=1;
				}else{
					// Scales 180..340 onto 0..1; for example, 260 gives 0.5. Above 340 the fit is
					// 1.
					fit=(angleDiff-180)/160;
				}
				// Target is fit - 0.3 + bonus, approached at 0.2 per second. At 350° the target is
				// 1 - 0.3 + 0.2 = 0.9, so an empty bar takes 4.5 seconds to fill.
				UI_Game.instance.bar.Value = Mathf.MoveTowards(UI_Game.instance.bar.Value,fit-0.3f+bonus,Time.deltaTime*0.2f);
				UI_Game.instance.progressBar.fillAmount=Mathf.MoveTowards(UI_Game.instance.progressBar.fillAmount,fit-0.3f+bonus,Time.deltaTime*0.2f);
				// The win check waits until the bar is within 0.01 of its target.
				if(Mathf.Abs(UI_Game.instance.progressBar.fillAmount-(fit-0.3f+bonus))<=0.01){
					float nowAngleDiff=0;
					nowAngleDiff= Mathf.Abs(transform.eulerAngles.y - cube2.hitObject.transform.eulerAngles.y);
					Debug.Log(nowAngleDiff);
					if(nowAngleDiff<20 || nowAngleDiff>340){
						if(!isShowWin){
							isShowWin=true;
							// Cutting the front wheels' torque stops the car during the 0.6 second
							// wait before ShowWin.
							UI_Game.instance.carTarget.wfr.motorTorque = 0;
							UI_Game.instance.carTarget.wfl.motorTorque = 0;
							Invoke("ShowWin",0.6f);
						}
					}
				}
			}else{
				if(angleDiff>=0 && angleDiff<5 ||angleDiff>355 && angleDiff<=360){
					bonus=0.3f;
				}else if(angleDiff>=5 && angleDiff<12 ||angleDiff>338 && angleDiff<=355){
					bonus=0.2f;
				}else if(angleDiff>=12 && angleDiff<20 ||angleDiff>330 && angleDiff<=338){
					bonus=0.1f;
				}
				float fit=0;
				if(angleDiff<20){
					fit=1;
				}else{
					// Mirrors the other branch: 100° gives 0.5, and below 20° the fit is 1. At 0°
					// the target is 1 - 0.3 + 0.3 = 1.0.
					fit=(180-angleDiff)/160;
				}
				UI_Game.instance.bar.Value = Mathf.MoveTowards(UI_Game.instance.bar.Value,fit-0.3f+bonus,Time.deltaTime*0.2f);
				UI_Game.instance.progressBar.fillAmount=Mathf.MoveTowards(UI_Game.instance.progressBar.fillAmount,fit-0.3f+bonus,Time.deltaTime*0.2f);
				if(Mathf.Abs(UI_Game.instance.progressBar.fillAmount-(fit-0.3f+bonus))<=0.01){
					float nowAngleDiff=0;
					nowAngleDiff= Mathf.Abs(transform.eulerAngles.y - cube2.hitObject.transform.eulerAngles.y);
					if(nowAngleDiff<20 || nowAngleDiff>340){
						if(!isShowWin){
							isShowWin=true;
							UI_Game.instance.carTarget.wfr.motorTorque = 0;
							UI_Game.instance.carTarget.wfl.motorTorque = 0;
							Invoke("ShowWin",0.6f);
						}
					}
				}
			}
		}else{
			// Drains at 1 per second, and each bar hides once it falls under 0.1.
			UI_Game.instance.bar.Value = Mathf.MoveTowards(UI_Game.instance.bar.Value,0,Time.deltaTime*1);
			UI_Game.instance.progressBar.fillAmount=Mathf.MoveTowards(UI_Game.instance.progressBar.fillAmount,0,Time.deltaTime*1);
			if(UI_Game.instance.bar.Value<0.1f){
				UI_Game.instance.bar.gameObject.SetActive(false);
			}
			if(UI_Game.instance.progressBar.fillAmount<0.1f){
				UI_Game.instance.progressBar.gameObject.SetActive(false);
			}
		}


	}
	void ShowWin(){
		// Does nothing if the level is already won or lost, so a loss during the 0.6 second delay
		// stands.
		if (!MyGameManager.GetInstance ().isWin && !MyGameManager.GetInstance ().isLose) {
			Debug.Log("win");
			UI_Game.instance.progressBar.gameObject.SetActive(false);
			UI_Game.instance.p_bg.gameObject.SetActive(false);
			UI_Game.instance.p_img.gameObject.SetActive(false);
			MyGameManager.GetInstance ().isWin = true;
			MyGameManager.GetInstance().SliderTouchIsActive=false;
			MyGameManager.GetInstance ().IsComputeTime=false;
			// Invoke runs on scaled time, so the panel appears 9 game seconds later.
			Invoke("ShowWinPanel",9f);
		}
	}
	void ShowWinPanel(){
		MySoundManager.GetInstance ().StopBgm ();
		Instantiate (winObj);
		MySoundManager.GetInstance().PlaySound("win");
	}
	void ShowP_bg(){
		if (!MyGameManager.GetInstance().isWin) {
						if (Vector3.Distance (mTransform.position, UI_Game.instance.carTarget.gameObject.transform.position) <= 10f) {
								UI_Game.instance.p_bg.gameObject.SetActive (true);
								UI_Game.instance.p_img.gameObject.SetActive (true);
						} else {
								UI_Game.instance.p_bg.gameObject.SetActive (false);
								UI_Game.instance.p_img.gameObject.SetActive (false);
						}
				}
	}
}

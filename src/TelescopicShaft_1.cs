/*
 * Each frame, points this shaft and hydraulicArm_1 at each other, then moves the shaft onto
 * telescopicShaft_1Pos, so the aim uses the position from before the move.
 */
using UnityEngine;

public class TelescopicShaft_1 : MonoBehaviour {

	public Transform hydraulicArm_1;
	private Transform mTransform;

	public Transform telescopicShaft_1Pos;

	void Awake()
	{
		mTransform = gameObject.transform;
	}

	void Start () {

	}

	void Update ()
	{
		mTransform.LookAt (hydraulicArm_1.position);
		hydraulicArm_1.LookAt (mTransform.position);
		mTransform.position = telescopicShaft_1Pos.position;
	}
}

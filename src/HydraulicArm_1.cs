/*
 * Every frame, copies the world position of hydraulicArm_1Pos onto this object so it follows that
 * anchor.
 */
using UnityEngine;

public class HydraulicArm_1 : MonoBehaviour {

	public Transform hydraulicArm_1Pos;
	private Transform	mTransform;

	void Awake()
	{
		mTransform = gameObject.transform;
	}

	void Start () {

	}

	void Update ()
	{
        mTransform.position = hydraulicArm_1Pos.position;
	}
}

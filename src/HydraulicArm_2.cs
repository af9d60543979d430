/*
 * Every frame, copies craneJib's local Euler angles onto this object, so both share the same local
 * rotation.
 */
using UnityEngine;

public class HydraulicArm_2 : MonoBehaviour {

	public Transform craneJib;
	private Transform mTransform;

	void Awake()
	{
		mTransform = gameObject.transform;
	}

	void Start () {

	}

	void Update ()
	{
        mTransform.localEulerAngles = craneJib.localEulerAngles;
    }
}

/*
 * Each frame, places this object at postion, aims it at lookatTarget, then applies offset as an
 * extra rotation.
 */
using UnityEngine;

public class TelescopicShaft_2 : MonoBehaviour {

	public Transform lookatTarget;
	private Transform mTransform;
	public Transform postion;
	public GameObject car;

	public Vector3 offset;

	void Awake()
	{
		mTransform = gameObject.transform;
	}

	void Start () 
	{

	}

    void Update()
    {
        mTransform.position = postion.position;
        transform.LookAt(lookatTarget.position);

        // Rotate works in local space by default, so offset tilts the object relative to the aimed
        // direction.
        transform.Rotate(offset);
    }
}

using UnityEngine;

/// <summary>
/// Maps the scrollbar value onto the jib's x rotation between its min and max.
/// </summary>
public class CraneJibControlSlider : MonoBehaviour {

    CraneJib craneJib;
    float craneJibRange;

    Shovels shovels;

    tk2dUIScrollbar craneJibScrollbar;

    void Awake()
    {

    }

	// Use this for initialization
	void Start ()
    {
        craneJib = GameObject.FindGameObjectWithTag("cranejib").GetComponent<CraneJib>(); 
        shovels = GameObject.FindGameObjectWithTag("shovels").GetComponent<Shovels>(); 
        // Full travel of the jib; a zero range would make the starting scrollbar value divide by
        // zero.
        craneJibRange = Mathf.Abs(craneJib.maxRotation_x - craneJib.minRotation_x);

        craneJibScrollbar = gameObject.GetComponent<tk2dUIScrollbar>();

        // The initial bar position is measured from maxRotation_x; the engine reports a negative
        // tilt wrapped into 0..360, so the difference is taken as a signed angle.
        float rot_craneJib = Mathf.Abs(Mathf.DeltaAngle(craneJib.maxRotation_x, craneJib.transform.localEulerAngles.x));

        craneJibScrollbar.Value = rot_craneJib / craneJibRange;

    }

    float curRotation_x;

	// Update is called once per frame
	void Update ()
    {
        // With a range of 60, a value of 0.5 targets 6.3 - 30 = -23.7 degrees.
        float targetRotation_x = 6.3f - craneJibRange * craneJibScrollbar.Value;

        // Eases toward the target at 35 degrees per second instead of jumping.
        curRotation_x = Mathf.MoveTowards(curRotation_x, targetRotation_x, Time.deltaTime * 35);

        craneJib.transform.localEulerAngles = new Vector3(curRotation_x, craneJib.transform.localEulerAngles.y, craneJib.transform.localEulerAngles.z);
    }
}

using UnityEngine;

/// <summary>
/// Maps the scrollbar value onto the jib's x rotation between its min and max.
/// </summary>
public class CraneJibControlSlider : MonoBehaviour {

    CraneJib craneJib;
    float craneJibD_value;

    Shovels shovels;

    tk2dUIScrollbar craneJibControlTs;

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
        craneJibD_value = Mathf.Abs(craneJib.maxRotation_x - craneJib.minRotation_x);

        craneJibControlTs = gameObject.GetComponent<tk2dUIScrollbar>();

        // The initial bar position is measured from maxRotation_x; the engine reports a negative
        // tilt wrapped into 0..360, so the difference is taken as a signed angle.
        float rot_craneJib = Mathf.Abs(Mathf.DeltaAngle(craneJib.maxRotation_x, craneJib.transform.localEulerAngles.x));

        float tempValue = rot_craneJib / craneJibD_value;

        craneJibControlTs.Value = tempValue;

    }

    float temp03;

    float aaa;

	// Update is called once per frame
	void Update ()
    {
        float a = 0f;

        // With a range of 60, a value of 0.5 targets 6.3 - 30 = -23.7 degrees.
        a = 6.3f - craneJibD_value * craneJibControlTs.Value;

        // Eases toward the target at 35 degrees per second instead of jumping.
        temp03 = Mathf.MoveTowards(temp03, a, Time.deltaTime * 35);

        craneJib.transform.localEulerAngles = new Vector3(temp03, craneJib.transform.localEulerAngles.y, craneJib.transform.localEulerAngles.z);
    }
}

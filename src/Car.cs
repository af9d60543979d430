using UnityEngine;

/// <summary>
/// The truck's wheels, lights and engine sound. The steering wheel turns the front wheels when
/// the arrow keys do not.
/// </summary>
public class Car : MonoBehaviour {
	public WheelCollider wfl;
	public WheelCollider wfr;
	public WheelCollider wbl;
	public WheelCollider wbr;
	public float maxSteer = 30;
	public float maxMoto = 200;
	public AudioSource motoSound;
	public Light leftLight;
	public Light rightLight;
	public float nowCarBreakToque;
	public PanCtrl panCtrl;

	void LateUpdate () {
		// A wheel turned left (a positive angle) steers left, ±panCtrl.maxSteer giving ±maxSteer.
		if (panCtrl != null && Input.GetAxis ("Horizontal") == 0) {
			wfl.steerAngle = -panCtrl.angle / panCtrl.maxSteer * maxSteer;
			wfr.steerAngle = wfl.steerAngle;
		}
	}
}

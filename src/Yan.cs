using UnityEngine;

public class Yan : MonoBehaviour {
	public ParticleSystem  yan;
	public Car car;
	// Use this for initialization
	void Start () {
		yan.emissionRate = 20;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void FixedUpdate(){
		// Smoke is thinner while the left front wheel has no drive torque.
		if (car.wfl.motorTorque == 0) {
			yan.emissionRate = 9;		
		} else {
			yan.emissionRate = 20;
		}
	}
}

/*
 * Keyboard driving for a car that carries a shovel and a crane jib. Start begins a collect pass,
 * and once shovels.dir reads 0, Update opens the driving block. In that block the axes steer and
 * power the front wheels, the lights and engine sound follow the input, and R/F, T/G and P work
 * the shovel, jib and dumping. Pressing P sets isOutRubish, and nothing in this class clears it.
 */
using UnityEngine;

public class TestMoveCar : MonoBehaviour {

	public Car carTarget;
	public Shovels shovels;
	public CraneJib craneJib;

	bool isMotoSoundPlaying;

	[HideInInspector]
	public bool isCollectRubish = true;
	[HideInInspector]
	public bool isOutRubish = false;

	public GameObject camera;

	// Use this for initialization
	void Start () {
		// Starts with the shovel and jib moving, so isCollectRubish begins true until the shovel
		// has run to its limit.
		CollectRubish ();
		camera = GameObject.FindGameObjectWithTag ("MainCamera");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Collection ends on the first frame shovels.dir reads 0, which opens the driving block
		// below.
		if (isCollectRubish && shovels.dir == 0) {
			isCollectRubish = false;
		}
		if (!isCollectRubish && !isOutRubish) 
		{
			// The axis runs from -1 to 1 and scales maxSteer. For example, 0.5 with a maxSteer of
			// 30 gives a steer angle of 15 on both front wheels.
			carTarget.wfl.steerAngle = Input.GetAxis ("Horizontal") * carTarget.maxSteer;
			carTarget.wfr.steerAngle = Input.GetAxis ("Horizontal") * carTarget.maxSteer;
			
			carTarget.wfr.motorTorque = Input.GetAxis ("Vertical") * carTarget.maxMoto;
			carTarget.wfl.motorTorque = Input.GetAxis ("Vertical") * carTarget.maxMoto;

			if (Input.GetKeyDown (KeyCode.UpArrow) && !isMotoSoundPlaying) {
				carTarget.motoSound.Play ();
				
				isMotoSoundPlaying = true;
			}
			
			if (carTarget.leftLight != null) {
				
				// A brake torque of exactly 100 turns both lamps on, and the turn check below can
				// override them.
				if (carTarget.nowCarBreakToque == 100)
					{
						carTarget.leftLight.enabled = true;
						carTarget.rightLight.enabled = true;
					}
				else
					{
						carTarget.leftLight.enabled = false;
						carTarget.rightLight.enabled = false;
					}	
				
				// While torque is forward, steering above 5 shows only rightLight and steering
				// below -5 shows only leftLight.
				if (carTarget.wfl.motorTorque > 0)
					{
						if (carTarget.wfl.steerAngle > 5)
						{
							carTarget.rightLight.enabled = true;
							carTarget.leftLight.enabled = false;
						}
						
						if (carTarget.wfl.steerAngle < -5)
						{
							carTarget.rightLight.enabled = false;
							carTarget.leftLight.enabled = true;
						}
					}
			}
			
			
			// With no throttle, all four wheels get nowCarBreakToque and the engine sound fades by
			// 0.01 per frame. Pitch drops to about 0.5 and volume to 0. At that point the sound
			// stops and isMotoSoundPlaying clears, so UpArrow can start it again.
			if (carTarget.wfr.motorTorque == 0)
			{
				carTarget.wfl.brakeTorque = carTarget.nowCarBreakToque;
				carTarget.wfr.brakeTorque = carTarget.nowCarBreakToque;
				
				carTarget.wbl.brakeTorque = carTarget.nowCarBreakToque;
				carTarget.wbr.brakeTorque = carTarget.nowCarBreakToque;
				
				if (carTarget.motoSound.pitch > 0.5f)
				{
					carTarget.motoSound.pitch -= 0.01f;
				}
				
				if (carTarget.motoSound.volume > 0.01f)
				{
					carTarget.motoSound.volume -= 0.01f;
					
				} else
				{
					carTarget.motoSound.volume = 0;
					isMotoSoundPlaying = false;
					carTarget.motoSound.Stop();
				}
				
			} else {
				carTarget.wfl.brakeTorque = 0f;
				carTarget.wfr.brakeTorque = 0f;
				
				carTarget.wbl.brakeTorque = 0f;
				carTarget.wbr.brakeTorque = 0f;
				
				// Under throttle the brakes release, and pitch and volume rise by 0.01 per frame
				// toward about 0.95 and 1.
				if (carTarget.motoSound.pitch < 0.95f)
				{
					carTarget.motoSound.pitch += 0.01f;
				}
				
				if (carTarget.motoSound.volume < 1f)
				{
					carTarget.motoSound.volume += 0.01f;
				}
			}
			
			// Space is checked after the throttle branch, so its front brake of 100 overrides the
			// zero set there.
			if(Input.GetKey(KeyCode.Space))
			{
				carTarget.wfr.brakeTorque = 100;
				carTarget.wfl.brakeTorque = 100;
			}

		// Each key pair sets dir on press and resets it to 0 on release. Releasing one key
		// therefore stops the motion even while the other key is still held.
		if (Input.GetKeyDown (KeyCode.R))
		{
			shovels.dir = -1;
		}
		else if (Input.GetKeyUp (KeyCode.R))
		{
			shovels.dir = 0;
		}
		
		if (Input.GetKeyDown (KeyCode.F)) 
		{
			shovels.dir = 1;
		}
		else if (Input.GetKeyUp (KeyCode.F))
		{
			shovels.dir = 0;		
		}
				
		// craneJib 
		
		if (Input.GetKeyDown(KeyCode.T))
		{
			craneJib.dir = -1;
		}
		else if (Input.GetKeyUp(KeyCode.T))
		{
			craneJib.dir = 0;
		}
		
		if (Input.GetKeyDown(KeyCode.G)) 
		{
			craneJib.dir = 1;
		}
		else if(Input.GetKeyUp(KeyCode.G))
		{
			craneJib.dir = 0;
		}
		
		// P starts dumping. The front brakes hold the car, OutRubish sets the shovel to 1, and
		// from the next frame the driving block is skipped.
		if (Input.GetKeyDown(KeyCode.P))
		{
			isOutRubish = true;
			carTarget.wfr.brakeTorque = 100;
			carTarget.wfl.brakeTorque = 100;
			OutRubish ();
		}
		}
		// Forces a full garbage collection every 50th frame, whether or not the driving block
		// runs.
		if(Time.frameCount % 50 == 0)
		{
			System.GC.Collect();
		}
	}
	
	public void CollectRubish()
	{
		shovels.dir = -1;
        craneJib.dir = -1;
	}
	
	/// <summary>
	/// Unlike CollectRubish, this sets the shovel to 1 and also sets craneJib.isActive.
	/// </summary>
	public void OutRubish()
	{
		shovels.dir = 1;
        craneJib.dir = -1;
        craneJib.isActive = true;
    }
}

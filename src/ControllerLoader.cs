/*
 * Each frame, turns key presses into motion commands: R and F set craneJib.dir to -1 and 1, T and
 * G do the same for shovels, and isActive stays true while either key of a pair is held.
 */
using UnityEngine;

public class ControllerLoader : MonoBehaviour {

	public CraneJib craneJib;
	public Shovels shovels;

	void Start () {
 

	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.R))
		{
			craneJib.dir = -1;
			craneJib.isActive= true;
		}

		if (Input.GetKeyUp(KeyCode.R))
		{
			// When R is released and F is still held, control passes to F instead of stopping the
			// jib. Each release below follows this pattern.
			craneJib.dir = Input.GetKey(KeyCode.F) ? 1 : 0;
			craneJib.isActive = Input.GetKey(KeyCode.F);
		}

		if (Input.GetKeyDown(KeyCode.F)) 
		{
			craneJib.dir = 1;
			craneJib.isActive = true;
		}

		if(Input.GetKeyUp(KeyCode.F))
		{
			craneJib.dir = Input.GetKey(KeyCode.R) ? -1 : 0;
			craneJib.isActive = Input.GetKey(KeyCode.R);
		}
		if (Input.GetKeyDown(KeyCode.T))
		{
			shovels.dir = -1;
			shovels.isActive = true;
		}
		
		if (Input.GetKeyUp(KeyCode.T))
		{
			shovels.dir = Input.GetKey(KeyCode.G) ? 1 : 0;
			shovels.isActive = Input.GetKey(KeyCode.G);
		}
		
		if (Input.GetKeyDown(KeyCode.G))
		{
			shovels.dir = 1;
			shovels.isActive = true;
		}
		
		if (Input.GetKeyUp(KeyCode.G))
		{
			shovels.dir = Input.GetKey(KeyCode.T) ? -1 : 0;
			shovels.isActive = Input.GetKey(KeyCode.T);
		}
	}
}

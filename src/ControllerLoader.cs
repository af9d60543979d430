using UnityEngine;

/// <summary>
/// R/F drive the crane jib and T/G the shovels; each one is active only while its key is held.
/// </summary>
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
			craneJib.dir = 0;
			craneJib.isActive = false;
		}

		if (Input.GetKeyDown(KeyCode.F)) 
		{
			craneJib.dir = 1;
			craneJib.isActive = true;
		}

		if(Input.GetKeyUp(KeyCode.F))
		{
			craneJib.dir = 0;
			craneJib.isActive = false;
		}
		if (Input.GetKeyDown(KeyCode.T))
		{
			shovels.dir = -1;
			shovels.isActive = true;
		}
		
		if (Input.GetKeyUp(KeyCode.T))
		{
			shovels.dir = 0;
			shovels.isActive = false;
		}
		
		if (Input.GetKeyDown(KeyCode.G))
		{
			shovels.dir = 1;
			shovels.isActive = true;
		}
		
		if (Input.GetKeyUp(KeyCode.G))
		{
			shovels.dir = 0;
			shovels.isActive = false;
		}
	}
}

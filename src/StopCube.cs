using UnityEngine;

/// <summary>
/// One of a parking bay's two stop cubes: what touches it, and for how long.
/// </summary>
public class StopCube : MonoBehaviour {
	public float time;
	public GameObject hitObject;

	void Update () {
		if (hitObject != null) {
			time += Time.deltaTime;
		}
	}
	void OnTriggerEnter (Collider other) {
		hitObject = other.gameObject;
	}
	void OnTriggerExit (Collider other) {
		hitObject = null;
		time = 0;
	}
}

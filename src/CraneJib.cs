using UnityEngine;

/// <summary>
/// Turns about x by dir, at speed degrees a second, and stops at minRotation_x or maxRotation_x.
/// </summary>
public class CraneJib : MonoBehaviour {
	public int dir;
	public bool isActive;
	public float minRotation_x = -53.7f;
	public float maxRotation_x = 6.3f;
	public float speed = 30;

	void Update () {
		if (dir == 0) {
			return;
		}
		Vector3 e = transform.localEulerAngles;
		// Angles are read in 0..360, so 336.3 is a turn of -23.7.
		float x = Mathf.Clamp ((e.x > 180 ? e.x - 360 : e.x) + dir * speed * Time.deltaTime, minRotation_x, maxRotation_x);
		transform.localEulerAngles = new Vector3 (x, e.y, e.z);
		if (x == minRotation_x || x == maxRotation_x) {
			dir = 0;
		}
	}
}

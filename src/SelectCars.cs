using UnityEngine;

/// <summary>
/// The level select screen's cars; isMove drives them off along x.
/// </summary>
public class SelectCars : MonoBehaviour {
	public static SelectCars instance;
	public bool isMove;
	public float speed = 5;

	void Awake () {
		instance = this;
	}
	void Update () {
		if (isMove) {
			transform.position = transform.position + new Vector3 (speed * Time.deltaTime, 0, 0);
		}
	}
}

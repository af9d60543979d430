using UnityEngine;

/// <summary>
/// The game's time scale; 0 freezes play while a panel is up.
/// </summary>
public class TimeManager {
	public static float scale {
		get { return Time.timeScale; }
		set { Time.timeScale = value; }
	}
}

using UnityEngine;

public class GameData {
	/// <summary>
	/// The back key (Escape) quits the game.
	/// </summary>
	public static void CheckExitGame () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
	}
}

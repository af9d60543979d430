using UnityEngine;
using Holoville.HOTween;

public class UITween {
	/// <summary>
	/// Hides the named object by scale, so that Find still finds it to show it again.
	/// </summary>
	public static void SetTweenHide (string name) {
		GameObject.Find (name).transform.localScale = Vector3.zero;
	}
	/// <summary>
	/// Scales the named object back up; it plays while time is frozen.
	/// </summary>
	public static void ShowTween (string name) {
		HOTween.To (GameObject.Find (name).transform, 0.3f, new TweenParms ().Prop ("localScale", Vector3.one).UpdateType (UpdateType.TimeScaleIndependentUpdate));
	}
}

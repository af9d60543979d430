// Stand-in for the audio toolkit's AudioController: there is no sound device here, so it prints
// what it would play.
using UnityEngine;

public static class AudioController {
	public static void Play(string audioID) => Debug.Log("sound " + audioID);
	public static void PlayMusic(string audioID) => Debug.Log("music " + audioID);
	public static void StopMusic() => Debug.Log("music stopped");
}

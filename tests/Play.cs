using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one global state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's scenes afresh and types the example's commands into them.</summary>
public static class Play {
	static StringWriter output;

	public static MyGameManager Gm => MyGameManager.GetInstance();

	/// <summary>A first start: nothing saved, no key or finger down, time running.</summary>
	public static void Reset() {
		Scenes.Register();
		PlayerPrefs.DeleteAll();
		Gm.ResetGameData();
		Time.timeScale = 1;
		EngineHost.quit = false;
		foreach (var key in Enum.GetValues<KeyCode>()) EngineHost.Release(key);
		EngineHost.Finger(TouchPhase.Ended);
		EngineHost.Step(0);
		Console.SetOut(output = new StringWriter());
	}

	/// <summary>Loads the scene at the level and runs its first frame.</summary>
	public static void Load(string scene, int level = 1) {
		Gm.curLevel = level;
		EngineHost.Load(scene);
		EngineHost.Step(1f / 30);
	}

	public static void Start(string scene, int level = 1) {
		Reset();
		Load(scene, level);
	}

	/// <summary>Types the commands and returns all that the game printed since the start.</summary>
	public static string Run(params string[] lines) {
		foreach (var line in lines) Program.Do(line);
		return output.ToString();
	}

	public static GameObject Find(string name) => GameObject.Find(name);
	public static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();
	public static float Scale(string name) => Find(name).transform.localScale.x;
}

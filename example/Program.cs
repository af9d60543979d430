// The host: starts the game with the main menu, as Unity starts the first scene, and turns typed
// commands, one a line, into the input and events that the engine would deliver.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static void Main() {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		EngineHost.Load("Conver");
		EngineHost.Step(1f / 30);
		string line;
		while (!EngineHost.quit && (line = Console.ReadLine()) != null) {
			try { Do(line); } catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		}
	}

	public static void Do(string line) {
		var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		float F(int i) => float.Parse(a[i], CultureInfo.InvariantCulture);
		GameObject O(int i) => GameObject.Find(a[i]) ?? throw new ArgumentException("no object " + a[i]);
		switch (a[0]) {
			case "tap": O(1).GetComponent<tk2dUIItem>().Press(); O(1).GetComponent<tk2dUIItem>().Release(); break;
			case "hold": O(1).GetComponent<tk2dUIItem>().Press(); break;
			case "release": O(1).GetComponent<tk2dUIItem>().Release(); break;
			case "key": EngineHost.Press(Enum.Parse<KeyCode>(a[1])); break;
			case "keyup": EngineHost.Release(Enum.Parse<KeyCode>(a[1])); break;
			case "touch": EngineHost.Finger(TouchPhase.Began, F(1), F(2)); break;
			case "drag": EngineHost.Finger(TouchPhase.Moved, F(1), F(2)); break;
			case "lift": EngineHost.Finger(TouchPhase.Ended); break;
			case "slide": O(1).GetComponent<tk2dUIScrollbar>().Value = F(2); break;
			case "enter": O(1).SendMessage("OnTriggerEnter", O(2).GetComponent<Collider>()); break;
			case "exit": O(1).SendMessage("OnTriggerExit", O(2).GetComponent<Collider>()); break;
			case "place":
				var t = O(1).transform;
				t.position = new Vector3(F(2), t.position.y, F(3));
				t.eulerAngles = new Vector3(0, F(4), 0);
				break;
			case "wait":
				for (int i = 0; i < Math.Round(F(1) * 30) && !EngineHost.quit; i++) EngineHost.Step(1f / 30);
				break;
			case "show":
				var g = O(1);
				Console.WriteLine($"{g.name} active={g.activeSelf} position={g.transform.position} euler={g.transform.eulerAngles} scale={g.transform.localScale}");
				foreach (var c in g.GetComponents<Component>().Where(c => c is not Transform))
					Console.WriteLine("  " + c.GetType().Name + (c is Behaviour b ? " enabled=" + b.enabled : "") + Fields(c));
				break;
			case "state":
				Console.WriteLine("MyGameManager" + Fields(MyGameManager.GetInstance()));
				Console.WriteLine("Time.timeScale=" + Time.timeScale);
				Console.WriteLine("PlayerPrefs " + string.Join(" ", EngineHost.prefs.Select(p => p.Key + "=" + p.Value)));
				break;
			default: Console.WriteLine("unknown command " + a[0]); break;
		}
	}

	/// <summary>The public fields and own properties of o, as name=value.</summary>
	static string Fields(object o) {
		var members = o.GetType().GetFields().Where(f => f.DeclaringType != typeof(UnityEngine.Object) && f.DeclaringType != typeof(Component))
			.Select(f => (f.Name, f.GetValue(o)))
			.Concat(o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(p => (p.Name, p.GetValue(o))));
		return string.Concat(members.Select(m => " " + m.Name + "=" + Text(m.Item2)));
	}

	static string Text(object v) => v switch {
		null => "null",
		UnityEngine.Object u => u ? u.name : "destroyed",
		Array a => "[" + string.Join(",", a.Cast<object>().Select(Text)) + "]",
		_ => Convert.ToString(v, CultureInfo.InvariantCulture),
	};
}

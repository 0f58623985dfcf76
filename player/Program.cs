// The start program: does the Unity player's part. It builds each level in code (Levels.cs), runs frames of
// 1/30 s on the UnityEngine stand-in and turns typed commands into input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static partial class Program
{
	/// <summary>
	/// Shared with Levels.cs and Battle.cs, which print through it.
	/// </summary>
	static TextWriter output;

	public static int Main(string[] args) { return Run(args, Console.In, Console.Out); }

	public static int Run(string[] args, TextReader input, TextWriter output)
	{
		Program.output = output;
		Engine.Out = output;
		for (int i = 0; i < args.Length; i++)
		{
			// An unknown argument, or --prefs with no file after it, prints usage and returns 2
			// before any level loads.
			if (args[i] == "--android") Engine.android = true;
			else if (args[i] == "--prefs" && i + 1 < args.Length) PlayerPrefs.path = args[++i];
			else { output.WriteLine("usage: player [--android] [--prefs FILE] < commands"); return 2; }
		}
		// The fixed seed makes runs with the same commands repeat the same random draws.
		UnityEngine.Random.seed = 1;
		Engine.levelNames = new[] { "加载", "关卡1", "关卡2", "关卡3", "关卡4", "关卡5", "主界面" };
		// The index in levelNames is the level number, and Build must be hooked up before level 0
		// loads.
		Engine.buildLevel = Build;
		Engine.LoadLevelNow(0);
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			// Blank lines and lines starting with # are skipped.
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			try { Command(w); }
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { output.WriteLine("bad command: " + line); }
		}
		return 0;
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	/// <summary>
	/// Seconds divided by the frame step, rounded, and never less than one frame. With a step of
	/// 1/30, "wait 0.5" runs 15 frames and "wait 0" runs 1.
	/// </summary>
	static int FramesOf(string seconds) { return Math.Max(1, (int)Math.Round(Num(seconds) / Engine.step)); }

	static void Command(string[] w)
	{
		switch (w[0])
		{
			case "wait": Frames(FramesOf(w[1]), null); break;
			case "click": Click(string.Join(" ", w, 1, w.Length - 1)); break;
			// A key is pressed and held for exactly one frame. Frames clears pressed after that
			// frame, and held is cleared here.
			case "key": Input.pressed.Add(w[1]); Input.held.Add(w[1]); Frames(1, null); Input.held.Remove(w[1]); break;
			case "hold":
				Input.pressed.Add(w[1]); Input.held.Add(w[1]);
				Frames(FramesOf(w[2]), null);
				Input.held.Remove(w[1]);
				break;
			case "touch":
				Vector2 at = new Vector2(Num(w[1]), Num(w[2]));
				// The touch begins on the first frame and stays Stationary after that; no Ended
				// phase is sent.
				Frames(FramesOf(w[3]), f => Input.touches = new[] { new Touch { position = at, phase = f == 0 ? TouchPhase.Began : TouchPhase.Stationary } });
				break;
			// Tilt runs no frame and stays in effect until the next tilt command.
			case "tilt": Input.acceleration = new Vector3(Num(w[1]), Num(w[2]), Num(w[3])); break;
			case "show": Show(); break;
			default: output.WriteLine("unknown command: " + w[0]); break;
		}
	}

	static void Frames(int n, Action<int> input)
	{
		// The input callback runs before each frame. After the frame, pressed keys, the mouse
		// click and touches are cleared, while held keys and tilt stay.
		for (int f = 0; f < n && !Engine.quit; f++)
		{
			if (input != null) input(f);
			Engine.Frame();
			Input.pressed.Clear();
			Input.mouseDown = false;
			Input.touches = new Touch[0];
		}
	}

	static void Click(string name)
	{
		GameObject go = Engine.Find(name);
		if (go == null || go.collider == null) { output.WriteLine("nothing to click: " + name); return; }
		// The object's world position is projected through the UI camera and scaled to pixels. The
		// click then lasts one frame, as a touch with --android and as a mouse press otherwise.
		Vector3 v = clickCamera.WorldToViewportPoint(go.transform.position);
		Vector3 p = new Vector3(v.x * Screen.width, v.y * Screen.height);
		if (Engine.android) Frames(1, f => Input.touches = new[] { new Touch { position = p, phase = TouchPhase.Began } });
		else Frames(1, f => { Input.mouseDown = true; Input.mousePosition = p; });
	}

	static bool Clickable(GameObject go)
	{
		if (go.collider == null || !go.collider.enabled) return false;
		foreach (MonoBehaviour m in go.GetComponentsInChildren<MonoBehaviour>())
			if (m.gameObject == go && Array.Exists(m.GetType().GetMethods(), mi => mi.Name.StartsWith("Jf_"))) return true;
		return false;
	}

	static void Show()
	{
		output.WriteLine("level " + Application.loadedLevel);
		List<string> clickable = new List<string>();
		foreach (GameObject go in Engine.Objects())
		{
			if (!go.activeInHierarchy) continue;
			TextMesh t = go.GetComponent<TextMesh>();
			if (t != null) output.WriteLine("text " + go.name + ": " + t.text);
			if (Clickable(go)) clickable.Add(go.name);
		}
		output.WriteLine("clickable: " + string.Join(", ", clickable));
		ShowBattle();
	}
}

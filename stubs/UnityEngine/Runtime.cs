// Stands in for Unity: Time, Application, Screen, Input, Debug, PlayerPrefs (a plain text file).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsPlayer, LinuxPlayer, Android }
	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float maximumDeltaTime = 0.3333333f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get { return time - Engine.levelStart; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get { return Engine.android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer; } }
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void LoadLevel(string name) { Engine.pendingLevel = Array.IndexOf(Engine.levelNames, name); }
		public static void Quit() { Engine.quit = true; }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
		public static int sleepTimeout;
	}

	public static class Input
	{
		// Fed each frame by the start program.
		public static readonly HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>();
		public static bool mouseDown;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return pressed.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key.ToString().ToLowerInvariant()); }
		/// <summary>
		/// Only Fire1 is known here and any other name gives false, whereas Unity throws for a
		/// button not set up in its input settings.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && mouseDown; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Out.WriteLine(message); }
		public static void LogError(object message) { Engine.Out.WriteLine("Error: " + message); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		public static string path = "prefs.txt";

		static Dictionary<string, int> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, int>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.LastIndexOf('=');
					if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
				}
			return values;
		}
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return Values().TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in values) lines.Add(kv.Key + "=" + kv.Value);
			// The whole file is rewritten on every SetInt, whereas Unity writes preferences to
			// disk only on Save or when the application quits.
			File.WriteAllLines(path, lines);
		}
	}
}

// Plain stand-in for the Unity engine (not rebuilt here): the static services that src/ calls.
// What the game asks of the device (level loads, links, quitting, vibration) is recorded for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>A real store of ints and strings for the run; missing keys read as 0, "" or the default.</summary>
	public static class PlayerPrefs {
		internal static Dictionary<string, object> store = new Dictionary<string, object> ();

		public static int GetInt (string key) { return store.TryGetValue (key, out var v) && v is int ? (int)v : 0; }
		public static void SetInt (string key, int value) { store[key] = value; }
		public static string GetString (string key, string defaultValue) { return store.TryGetValue (key, out var v) && v is string ? (string)v : defaultValue; }
		public static void SetString (string key, string value) { store[key] = value; }
		public static bool HasKey (string key) { return store.ContainsKey (key); }
		public static void DeleteKey (string key) { store.Remove (key); }
		public static void DeleteAll () { store.Clear (); }
	}

	public static class Application {
		/// <summary>The last level asked for, a name or an index.</summary>
		public static object levelAsked;
		public static string urlOpened;
		public static bool quitAsked;

		public static void LoadLevel (string name) { levelAsked = name; }
		public static void LoadLevel (int index) { levelAsked = index; }
		public static void OpenURL (string url) { urlOpened = url; }

		public static void Quit () {
			quitAsked = true;
			foreach (var b in Host.behaviours.ToArray ())
				if (b) Host.Call (b, "OnApplicationQuit");
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Random {
		static readonly System.Random rng = new System.Random ();

		public static int Range (int min, int max) { return rng.Next (min, max); }
		public static float Range (float min, float max) { return min + (max - min) * rng.Next (0x1000001) / 0x1000000; }
	}

	public static class Mathf {
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
	}

	public static class Handheld {
		public static int vibrations;
		public static void Vibrate () { vibrations++; }
	}

	/// <summary>The host presses at a point in one frame and releases in a later one (Host.Tap).</summary>
	public static class Input {
		internal static bool down, up;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
	}
}

// Plain stand-in for the Unity engine (not rebuilt here): the host's side. It runs frames as Unity
// does: OnEnable, Start, Update and FixedUpdate found by name, then coroutines, then due destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>> ();
		static List<Routine> routines = new List<Routine> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		/// <summary>Scaled seconds since the scene began.</summary>
		internal static double now;
		/// <summary>Frames run since the scene began.</summary>
		static int frame;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double until;
		}

		/// <summary>An empty scene, empty prefs, no records, normal time.</summary>
		public static void NewScene () {
			GameObject.scene.Clear ();
			behaviours.Clear ();
			destroys.Clear ();
			routines.Clear ();
			PlayerPrefs.DeleteAll ();
			now = frame = 0;
			Time.timeScale = 1f;
			Input.down = Input.up = false;
			Application.levelAsked = Application.urlOpened = null;
			Application.quitAsked = false;
			Handheld.vibrations = 0;
		}

		/// <summary>An object kept as an asset: no callback reaches it and Find never returns it.</summary>
		public static GameObject Prefab (string name) {
			var g = new GameObject (name) { asset = true };
			GameObject.scene.Remove (g);
			return g;
		}

		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			frame++;
			var live = behaviours.ToArray ();
			foreach (var b in live) {
				bool on = On (b);
				if (on && !b.wasOn) Call (b, "OnEnable");
				b.wasOn = on;
			}
			foreach (var b in live)
				if (On (b) && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (var name in new[] { "Update", "FixedUpdate" })
				foreach (var b in live)
					if (On (b) && b.started) Call (b, name);
			foreach (var r in routines.ToArray ()) {
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove (r);
				else if (r.frame < frame && now >= r.until) Step (r);
			}
			foreach (var d in destroys.ToArray ())
				if (now >= d.Value) {
					destroys.Remove (d);
					Remove (d.Key);
				}
			Input.down = Input.up = false;
		}

		/// <summary>Frames of the given length until the given unscaled seconds have passed.</summary>
		public static void Run (float seconds, float frameLength = 1 / 60f) {
			for (float t = 0; t < seconds; t += frameLength) Frame (frameLength);
		}

		/// <summary>Presses at a screen point in one frame and releases in the next.</summary>
		public static void Tap (Vector3 screenPoint, float frameLength = 1 / 60f) {
			Input.mousePosition = screenPoint;
			Input.down = true;
			Frame (frameLength);
			Input.up = true;
			Frame (frameLength);
		}

		static bool On (MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static void Remove (Object o) {
			o.destroyed = true;
			var g = o as GameObject;
			if (g == null) return;
			foreach (var c in g.components) c.destroyed = true;
			GameObject.scene.Remove (g);
			behaviours.RemoveAll (b => b.gameObject == g);
		}

		internal static void Start (MonoBehaviour owner, IEnumerator body) {
			var r = new Routine { owner = owner, body = body };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r) {
			r.frame = frame;
			try {
				if (!r.body.MoveNext ()) routines.Remove (r);
				else r.until = now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			} catch (Exception e) {
				routines.Remove (r);
				Console.Error.WriteLine (e);
			}
		}

		/// <summary>Calls a message method by name, public or not; an exception is written to stderr and the frame goes on.</summary>
		internal static void Call (MonoBehaviour b, string name) {
			var key = b.GetType ().FullName + "." + name;
			if (!methods.TryGetValue (key, out var m))
				methods[key] = m = b.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				m?.Invoke (b, null);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (b.GetType ().Name + "." + name + ": " + e.InnerException);
			}
		}
	}
}

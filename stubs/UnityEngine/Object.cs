// Plain stand-in for the Unity engine (not rebuilt here): objects, components and behaviours,
// with only the members that src/ and the host's part call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		static bool Gone (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static implicit operator bool (Object o) { return !Gone (o); }
		public static bool operator == (Object a, Object b) { return Gone (a) || Gone (b) ? Gone (a) && Gone (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static Object Instantiate (Object original) {
			return Instantiate (original, ((GameObject)original).transform.position, Quaternion.identity);
		}

		/// <summary>An active scene copy named "name(Clone)"; references to the original point at the copy.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be cloned in this stub, whereas Unity also clones a component
			// and returns the copied component.
			var from = (GameObject)original;
			var clone = new GameObject (from.name + "(Clone)");
			clone.transform.position = position;
			// The rotation argument is ignored here and the original's angles are copied, whereas
			// Unity gives the clone the rotation passed in.
			clone.transform.eulerAngles = from.transform.eulerAngles;
			var map = new Dictionary<Object, Object> { { from, clone }, { from.transform, clone.transform } };
			foreach (var c in from.components) {
				var copy = (Component)c.MemberwiseClone ();
				copy.gameObject = clone;
				if (copy is MonoBehaviour m) m.started = m.wasOn = false;
				map[c] = copy;
				clone.Attach (copy);
			}
			foreach (var copy in clone.components)
				foreach (var f in copy.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue (copy) is Object o && map.TryGetValue (o, out var to))
						f.SetValue (copy, to);
			return clone;
		}

		public static void Destroy (Object obj) { Destroy (obj, 0f); }

		/// <summary>Removes the object at the end of the frame in which t scaled seconds have passed.</summary>
		public static void Destroy (Object obj, float t) {
			if (obj) Host.destroys.Add (new KeyValuePair<Object, double> (obj, Host.now + t));
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal bool asset;
		internal List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public static GameObject Find (string name) {
			return scene.Find (g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// Here only the flag changes and OnEnable waits for the next Host.Frame, whereas Unity
		/// calls it at once.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			// Unity runs Awake and OnEnable inside AddComponent, but here no callback runs until
			// the next Host.Frame.
			var c = new T { gameObject = this };
			Attach (c);
			return c;
		}

		internal void Attach (Component c) {
			components.Add (c);
			if (c is MonoBehaviour) Host.behaviours.Add ((MonoBehaviour)c);
		}

		public T GetComponent<T> () where T : Component {
			foreach (var c in components)
				if (c is T && !c.destroyed) return (T)c;
			return null;
		}

		/// <summary>This object's component, else the first found on its children and their children.</summary>
		public T GetComponentInChildren<T> () where T : Component {
			var found = GetComponent<T> ();
			foreach (var g in scene)
				if (found == null && g.transform.parent == transform) found = g.GetComponentInChildren<T> ();
			return found;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public T GetComponentInChildren<T> () where T : Component { return gameObject.GetComponentInChildren<T> (); }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		/// <summary>Set by the host to place an object under another, as a scene does.</summary>
		public Transform parent;

		public void Rotate (float x, float y, float z) { eulerAngles += new Vector3 (x, y, z); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started, wasOn;

		public void StartCoroutine (IEnumerator routine) { Host.Start (this, routine); }

		public void StartCoroutine (string methodName) {
			var m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			StartCoroutine ((IEnumerator)m.Invoke (this, null));
		}
	}
}

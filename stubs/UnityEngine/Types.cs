// Plain stand-in for the Unity engine (not rebuilt here): values, assets and built-in components,
// with only the members that src/ and the host's part call. Nothing is drawn and no sound is made.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion ();
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f, 1); } }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static Color green { get { return new Color (0, 1, 0, 1); } }
	}

	public struct Color32 {
		public byte r, g, b, a;
		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color (Color32 c) { return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public class Texture2D : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Material : Object { public Texture2D mainTexture; }
	public class Renderer : Component { public Material material = new Material (); }
	public class ParticleSystem : Component { }
	public class CanvasGroup : Component { public float alpha = 1f; }

	public class GUIText : Behaviour {
		public string text;
		public Color color;
	}

	/// <summary>Records what it is asked to play, while enabled, in played.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public List<AudioClip> played = new List<AudioClip> ();

		/// <summary>
		/// isPlaying stays true once set, since nothing here ends the clip; in Unity it turns false
		/// when a non-looping clip finishes.
		/// </summary>
		public void Play () {
			if (!enabled) return;
			played.Add (clip);
			isPlaying = true;
		}

		/// <summary>
		/// volumeScale is ignored here, while Unity scales the one-shot's loudness by it.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			if (enabled) played.Add (clip);
		}
	}

	/// <summary>Looks along +z; a screen point is an offset in world units from the camera's position.</summary>
	public class Camera : Behaviour {
		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray { origin = transform.position + new Vector3 (position.x, position.y, 0), direction = new Vector3 (0, 0, 1) };
		}
	}

	public struct Ray { public Vector3 origin, direction; }
	public struct RaycastHit { public Transform transform; }

	/// <summary>A box of the given size around its object's position; the only shape Physics.Raycast hits.</summary>
	public class BoxCollider : Component { public Vector3 size = new Vector3 (1, 1, 1); }

	public static class Physics {
		/// <summary>The nearest active object whose collider the ray passes through.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			float best = float.MaxValue;
			foreach (var g in GameObject.scene) {
				var box = g.GetComponent<BoxCollider> ();
				if (box == null || !g.activeInHierarchy) continue;
				// near starts at 0, so a ray that begins inside a box hits it at distance 0,
				// unlike Unity, whose Raycast does not detect colliders that contain the ray's
				// origin.
				float near = 0, far = float.MaxValue;
				Vector3 p = g.transform.position, o = ray.origin, d = ray.direction, s = box.size;
				float[] lo = { p.x - s.x / 2, p.y - s.y / 2, p.z - s.z / 2 }, hi = { p.x + s.x / 2, p.y + s.y / 2, p.z + s.z / 2 };
				float[] from = { o.x, o.y, o.z }, step = { d.x, d.y, d.z };
				for (int i = 0; i < 3; i++) {
					if (step[i] == 0) {
						if (from[i] < lo[i] || from[i] > hi[i]) far = -1;
						continue;
					}
					float t1 = (lo[i] - from[i]) / step[i], t2 = (hi[i] - from[i]) / step[i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near <= far && near < best) {
					best = near;
					hitInfo.transform = g.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }

	[AttributeUsage (AttributeTargets.Field)]
	public class SpaceAttribute : Attribute { public SpaceAttribute (float height) { } }

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute { public RequireComponent (Type type) { } }
}

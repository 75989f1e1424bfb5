// A plain stand-in of the Unity engine (namespace UnityEngine), not the engine: only the members that
// src/ calls. Nothing is drawn or heard; the host side (levels, frames, triggers, the pointer) is in
// Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>Takes a component off its object, or a whole object out of the level, at once.</summary>
		public static void Destroy (Object obj) {
			// The object is marked and removed here at once, unlike Unity, which delays the actual
			// destruction until after the current Update loop.
			if ((object)obj == null || obj.destroyed) return;
			obj.destroyed = true;
			var go = obj as GameObject;
			if (go is object) {
				foreach (var c in go.components) c.destroyed = true;
				Host.objects.Remove (go);
			} else {
				((Component)obj).gameObject.components.Remove ((Component)obj);
			}
		}

		public static void DontDestroyOnLoad (GameObject target) { target.kept = true; }

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return ReferenceEquals (this, other); }
		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		/// <summary>
		/// Only sets the flag, unlike Unity, which also calls OnDisable or OnEnable on the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }

		internal Component GetComponent (Type type) {
			foreach (var c in components) if (type.IsInstanceOfType (c)) return c;
			return null;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		/// <summary>Adds first what a [RequireComponent] of the type names; Awake runs inside.</summary>
		public Component AddComponent (Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (r.type) == null) AddComponent (r.type);
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour) Host.Call ((MonoBehaviour)c, "Awake", null, false);
			return c;
		}

		public void SendMessage (string methodName) { Host.Send (this, methodName, null, false, true); }
		public void SendMessage (string methodName, object value) { Host.Send (this, methodName, value, true, true); }

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find (string name) {
			foreach (var g in Host.objects) if (g.activeSelf && g.name == name) return g;
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) { Host.timers.Add (new Host.Timer (this, methodName, time)); }
		/// <summary>
		/// Returns nothing, unlike Unity, whose StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) { Host.StartCoroutine (this, routine); }
		public static void print (object message) { Host.Print (message); }
	}

	/// <summary>No parents here: position and localPosition are one. Only turns about z occur.</summary>
	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		internal float angle;

		public Vector3 localPosition { get { return position; } set { position = value; } }
		/// <summary>The z angle in degrees, not wrapped.</summary>
		public Vector3 eulerAngles { get { return new Vector3 (0f, 0f, angle); } }
		public Quaternion rotation {
			get { double half = angle * Math.PI / 360.0; return new Quaternion (0f, 0f, (float)Math.Sin (half), (float)Math.Cos (half)); }
		}
		public void Rotate (Vector3 eulers) { angle += eulers.z; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		/// <summary>
		/// Compares exactly, unlike Unity, whose == treats nearly equal vectors as equal; Equals,
		/// which xUnit's Assert.Equal uses for this struct, is exact in both.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0f); }
		public override bool Equals (object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Random {
		/// <summary>
		/// Seeded with 1, so every run draws the same numbers, unlike Unity, which seeds itself at
		/// startup; the float Range here never returns max, which Unity's can.
		/// </summary>
		static readonly System.Random generator = new System.Random (1);
		/// <summary>The upper bound is excluded.</summary>
		public static int Range (int min, int max) { return generator.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)generator.NextDouble () * (max - min); }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name) { Host.AskForLevel (name); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Held only in memory for the process, unlike Unity, which saves PlayerPrefs to disk; a
		/// missing key gives 0 as in Unity.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();
		public static void SetInt (string key, int value) { values[key] = value; }
		public static int GetInt (string key) { int value; return values.TryGetValue (key, out value) ? value : 0; }
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen {
		public static bool fullScreen { get; set; }
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Cursor {
		public static bool visible { get; set; }
	}

	/// <summary>One screen unit is one world unit.</summary>
	public class Camera {
		public static readonly Camera main = new Camera ();
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public class AudioSource : Behaviour {
		float startedAt;
		public bool isPlaying { get; private set; }
		/// <summary>Seconds since the sound was started.</summary>
		public float time { get { return isPlaying ? Host.time - startedAt : 0f; } }
		public void Play () { isPlaying = true; startedAt = Host.time; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Collider : Behaviour {
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3 (1f, 1f, 1f);
	}

	public class MeshRenderer : Behaviour {
	}

	public class Animator : Behaviour {
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent (Type type) { this.type = type; }
	}
}

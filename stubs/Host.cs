// The host side of the engine stand-in, not the engine: what the engine does around the scripts.
// Levels are built by builders that the example and the tests give, as a scene would; frames of a
// fixed step run Start, the pointer, Update, the box triggers, Invoke, coroutines and the tweens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public static class Host {
		public const float deltaTime = 0.02f;
		/// <summary>Every object of the level and every one kept across loads.</summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		static readonly List<Timer> routines = new List<Timer> ();
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();
		static List<(BoxCollider, BoxCollider)> touching = new List<(BoxCollider, BoxCollider)> ();
		static string pendingLevel;
		static GameObject pressed;
		static int frame;

		public static float time { get { return frame * deltaTime; } }
		/// <summary>The last level that the scripts asked for, loaded or not.</summary>
		public static string levelAskedFor { get; private set; }
		/// <summary>Each line that was printed: the scripts' print, the levels, the errors.</summary>
		public static readonly List<string> log = new List<string> ();

		internal class Timer {
			public readonly MonoBehaviour owner;
			public readonly string method;
			public readonly IEnumerator routine;
			public float due;
			public Timer (MonoBehaviour owner, string method, float delay) { this.owner = owner; this.method = method; due = time + delay; }
			public Timer (MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
		}

		/// <summary>Ends every object, timer, tween and level of an earlier run.</summary>
		public static void Reset () {
			foreach (var g in objects.ToArray ()) Object.Destroy (g);
			timers.Clear ();
			routines.Clear ();
			levels.Clear ();
			touching.Clear ();
			iTween.Clear ();
			log.Clear ();
			pendingLevel = levelAskedFor = null;
			pressed = null;
			frame = 0;
		}

		public static void AddLevel (string name, Action build) { levels[name] = build; }

		/// <summary>Loads a level at once, as the engine does with the first one.</summary>
		public static void LoadLevel (string name) {
			AskForLevel (name);
			Load ();
		}

		/// <summary>An object of the level at (x, y) with these components, as the scene would hold it.</summary>
		public static GameObject Add (string name, float x, float y, params Type[] components) {
			var g = new GameObject (name);
			g.transform.position = new Vector3 (x, y, 0f);
			foreach (var type in components) g.AddComponent (type);
			return g;
		}

		public static void Run (float seconds) { Frames ((int)Math.Round (seconds / deltaTime)); }

		public static void Frames (int count) {
			for (int i = 0; i < count; i++) Frame ();
		}

		/// <summary>The pointer goes to the object; it is pressed if it is active with an enabled collider.</summary>
		public static void Press (GameObject g) {
			Input.mousePosition = new Vector3 (g.transform.position.x, g.transform.position.y, 0f);
			var box = g.GetComponent<Collider> ();
			pressed = g.activeSelf && box != null && box.enabled ? g : null;
			if (pressed != null) Send (g, "OnMouseDown", null, false, false);
		}

		public static void Move (float x, float y) { Input.mousePosition = new Vector3 (x, y, 0f); }

		public static void Release () {
			var g = pressed;
			pressed = null;
			if (g != null) Send (g, "OnMouseUp", null, false, false);
		}

		public static void Print (object message) {
			log.Add (message + "");
			Console.WriteLine (message);
		}

		internal static void AskForLevel (string name) {
			Print ("level asked for: " + name);
			levelAskedFor = pendingLevel = name;
		}

		static void Load () {
			string name = pendingLevel;
			pendingLevel = null;
			Action build;
			if (!levels.TryGetValue (name, out build)) {
				Print ("error: level '" + name + "' is not in the build");
				return;
			}
			foreach (var g in objects.ToArray ()) if (!g.kept) Object.Destroy (g);
			Application.loadedLevelName = name;
			Print ("level loaded: " + name);
			build ();
		}

		static void Frame () {
			frame++;
			foreach (var b in Behaviours ())
				if (!b.started && b.enabled && Alive (b)) { b.started = true; Call (b, "Start", null, false); }
			if (pressed != null && pressed.activeSelf) Send (pressed, "OnMouseDrag", null, false, false);
			foreach (var b in Behaviours ())
				if (b.started && b.enabled && Alive (b)) Call (b, "Update", null, false);
			Triggers ();
			foreach (var t in timers.ToArray ()) {
				if (t.owner == null) timers.Remove (t);
				else if (t.owner.gameObject.activeSelf && time >= t.due - 0.0001f) {
					timers.Remove (t);
					Send (t.owner.gameObject, t.method, null, false, true);
				}
			}
			foreach (var r in routines.ToArray ()) {
				if (r.owner == null) routines.Remove (r);
				else if (r.owner.gameObject.activeSelf && time >= r.due - 0.0001f) Advance (r);
			}
			iTween.Step (deltaTime);
			if (pendingLevel != null) Load ();
		}

		static bool Alive (Component c) { return c != null && c.gameObject.activeSelf; }

		static List<MonoBehaviour> Behaviours () {
			var list = new List<MonoBehaviour> ();
			foreach (var g in objects)
				if (g.activeSelf)
					foreach (var c in g.components) if (c is MonoBehaviour) list.Add ((MonoBehaviour)c);
			return list;
		}

		/// <summary>Enter on the first frame that two enabled boxes overlap in x and y, Stay on every later one.</summary>
		static void Triggers () {
			var boxes = new List<BoxCollider> ();
			foreach (var g in objects) {
				var box = g.activeSelf ? g.GetComponent<BoxCollider> () : null;
				if (box != null && box.enabled) boxes.Add (box);
			}
			var now = new List<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap (boxes[i], boxes[j])) now.Add ((boxes[i], boxes[j]));
			foreach (var pair in now) {
				string message = touching.Contains (pair) ? "OnTriggerStay" : "OnTriggerEnter";
				if (Alive (pair.Item1) && pair.Item1.enabled && Alive (pair.Item2) && pair.Item2.enabled) {
					Send (pair.Item1.gameObject, message, pair.Item2, true, false);
					Send (pair.Item2.gameObject, message, pair.Item1, true, false);
				}
			}
			touching = now;
		}

		static bool Overlap (BoxCollider a, BoxCollider b) {
			Vector3 pa = a.transform.position, pb = b.transform.position;
			return Math.Abs (pa.x - pb.x) < (a.size.x + b.size.x) / 2f && Math.Abs (pa.y - pb.y) < (a.size.y + b.size.y) / 2f;
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			var r = new Timer (owner, routine);
			routines.Add (r);
			Advance (r);
		}

		/// <summary>Runs a coroutine to its next yield: WaitForSeconds waits, anything else waits a frame.</summary>
		static void Advance (Timer r) {
			if (!r.routine.MoveNext ()) { routines.Remove (r); return; }
			var wait = r.routine.Current as WaitForSeconds;
			r.due = time + (wait != null ? wait.seconds : 0f);
		}

		/// <summary>Sends a message to each MonoBehaviour of the object that has a method of that name.</summary>
		internal static void Send (GameObject g, string name, object value, bool hasValue, bool logUntaken) {
			bool taken = false;
			foreach (var c in g.components.ToArray ()) {
				var b = c as MonoBehaviour;
				if (b != null && !b.destroyed) taken |= Call (b, name, value, hasValue);
			}
			if (!taken && logUntaken) Print ("error: nobody on '" + g.name + "' takes the message " + name);
		}

		internal static bool Call (MonoBehaviour b, string name, object value, bool hasValue) {
			var m = hasValue ? Method (b.GetType (), name, 1) : null;
			var args = m != null ? new[] { value } : null;
			if (m == null) m = Method (b.GetType (), name, 0);
			if (m == null) return false;
			try {
				m.Invoke (b, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
			return true;
		}

		/// <summary>A method of the class or a base class, public or private, with that many parameters.</summary>
		static MethodInfo Method (Type type, string name, int count) {
			MethodInfo found;
			if (methods.TryGetValue ((type, name, count), out found)) return found;
			for (var t = type; found == null && t != typeof (MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length == count) { found = m; break; }
			return methods[(type, name, count)] = found;
		}
	}
}

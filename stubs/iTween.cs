// A small working replacement of the iTween tween library, not the library: MoveTo, ScaleTo and
// RotateTo on the engine stand-in, at an even pace whatever ease type is named.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween {
	public enum EaseType { linear, easeOutSine, easeOutBack, easeOutBounce, easeInBounce, easeOutElastic, spring }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate }

	class Tween {
		public GameObject target;
		public Kind kind;
		public Hashtable args;
		public LoopType loop;
		public float wait, duration, elapsed;
		public bool started, paused, back, done;
		public Vector3 from, to;
	}

	static readonly List<Tween> tweens = new List<Tween> ();

	/// <summary>The argument table; its keys are read without regard to case.</summary>
	public static Hashtable Hash (params object[] args) {
		var table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Add (target, Kind.Move, args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Add (target, Kind.Scale, args); }
	public static void RotateTo (GameObject target, Hashtable args) { Add (target, Kind.Rotate, args); }

	public static void Pause (GameObject target) { Hold (target, true); }
	public static void Resume (GameObject target) { Hold (target, false); }

	static void Hold (GameObject target, bool paused) {
		foreach (var t in tweens) if (t.target == target) t.paused = paused;
	}

	/// <summary>A new tween ends the one of its kind running on the object.</summary>
	static void Add (GameObject target, Kind kind, Hashtable args) {
		foreach (var t in tweens) if (t.target == target && t.kind == kind) t.done = true;
		tweens.Add (new Tween {
			target = target, kind = kind, args = args, wait = Number (args, "delay", 0f),
			loop = args["looptype"] is LoopType ? (LoopType)args["looptype"] : LoopType.none
		});
	}

	static float Number (Hashtable args, string key, float fallback) {
		return args.Contains (key) ? Convert.ToSingle (args[key]) : fallback;
	}

	static Vector3 Get (Tween t) {
		var tr = t.target.transform;
		return t.kind == Kind.Move ? tr.position : t.kind == Kind.Scale ? tr.localScale : new Vector3 (0f, 0f, tr.angle);
	}

	static void Set (Tween t, Vector3 v) {
		var tr = t.target.transform;
		if (t.kind == Kind.Move) tr.position = v;
		else if (t.kind == Kind.Scale) tr.localScale = v;
		else tr.angle = v.z;
	}

	/// <summary>From where the object is to the values given; an axis not given stays.</summary>
	static void Begin (Tween t) {
		t.started = true;
		t.from = Get (t);
		// Scale and rotate tweens also read their end value from the position key, unlike iTween,
		// which takes scale and rotation keys for them.
		var to = t.args.Contains ("position") ? (Vector3)t.args["position"] : t.from;
		t.to = new Vector3 (Number (t.args, "x", to.x), Number (t.args, "y", to.y), Number (t.args, "z", to.z));
		var d = t.to - t.from;
		float distance = (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		t.duration = t.args.Contains ("speed") ? distance / Number (t.args, "speed", 1f) : Number (t.args, "time", 1f);
	}

	internal static void Step (float dt) {
		foreach (var t in tweens.ToArray ()) {
			if (t.done || t.target == null) { t.done = true; continue; }
			if (t.paused || !t.target.activeSelf) continue;
			if (t.wait > 0.0001f) { t.wait -= dt; continue; }
			if (!t.started) Begin (t);
			t.elapsed += dt;
			float k = t.duration <= 0f ? 1f : Math.Min (1f, t.elapsed / t.duration);
			if (k > 0.9999f) k = 1f;
			Vector3 a = t.back ? t.to : t.from, b = t.back ? t.from : t.to;
			Set (t, k < 1f ? new Vector3 (a.x + (b.x - a.x) * k, a.y + (b.y - a.y) * k, a.z + (b.z - a.z) * k) : b);
			if (k < 1f) continue;
			t.elapsed = 0f;
			if (t.loop == LoopType.none) t.done = true;
			else if (t.loop == LoopType.pingPong) t.back = !t.back;
			var message = t.args["oncomplete"] as string;
			var receiver = t.args["oncompletetarget"] as GameObject ?? t.target;
			if (!string.IsNullOrEmpty (message) && receiver != null) receiver.SendMessage (message);
		}
		tweens.RemoveAll (t => t.done);
	}

	internal static void Clear () { tweens.Clear (); }
}

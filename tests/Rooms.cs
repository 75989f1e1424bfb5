using System;
using UnityEngine;
using Xunit;

/// <summary>What the rooms' tests share: the objects every room's code finds, and the player's hand.</summary>
static class Rooms {

	/// <summary>An object with a tk2dSprite of that alpha and the other components.</summary>
	public static GameObject Sprite (string name, float x, float y, float alpha, params Type[] more) {
		var g = Host.Add (name, x, y, typeof (tk2dSprite));
		g.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha);
		foreach (var type in more) g.AddComponent (type);
		return g;
	}

	/// <summary>A spot of dirt that a cleaning script fades; only the first of a chain starts enabled.</summary>
	public static GameObject Spot (string name, float x, float y, Type script, bool enabled) {
		var g = Sprite (name, x, y, 1f, typeof (BoxCollider), script);
		g.GetComponent<BoxCollider> ().enabled = enabled;
		return g;
	}

	/// <summary>The room's trash in a row at y, draggable and tagged for its bin.</summary>
	public static GameObject[] BinItems (string[] names, float y, string tag) {
		var trash = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++) {
			trash[i] = Sprite (names[i], -7f + 1.5f * i, y, 1f, typeof (dg));
			trash[i].tag = tag;
		}
		return trash;
	}

	/// <summary>Draggable items in a row at y 6 from x on, each above its place at y -6, which takes it with the handler.</summary>
	public static GameObject[] PlacedItems (string[] names, float x, Type handler) {
		var items = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++) {
			items[i] = Sprite (names[i], x + 1.5f * i, 6f, 1f, typeof (dg));
			Sprite ("Sample" + names[i], x + 1.5f * i, -6f, 0f, typeof (BoxCollider), handler);
		}
		return items;
	}

	/// <summary>Loads the room, built with the sounds, particles and loading panel that every room's code finds.</summary>
	public static void Open (string level, Action build) {
		Host.Reset ();
		Program.AddLevels ();
		Host.AddLevel (level, () => {
			Program.Randoms ();
			foreach (var name in new[] { "task4", "task5" }) Host.Add (name, 30f, 0f, typeof (AudioSource));
			Host.Add ("newparend", 30f, 2f, typeof (ParticleSystem));
			Sprite ("Loadingpanal", 30f, 4f, 0f, typeof (Loadingpanal));
			build ();
		});
		Host.LoadLevel (level);
		Host.Frames (1);
	}

	/// <summary>The home button, hidden until the room ends.</summary>
	public static GameObject Home (GameObject controller) {
		var home = Program.Button (Host.Add ("homeBtn", 8f, 4f), controller, "ShowAdHere", true);
		home.SetActive (false);
		return home;
	}

	public static float Alpha (string name) { return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a; }

	public static Vector3 At (string name) { return GameObject.Find (name).transform.position; }

	public static bool Collides (string name) { return GameObject.Find (name).GetComponent<BoxCollider> ().enabled; }

	/// <summary>Picks the object up, carries it to (x, y) for a frame and lets it go.</summary>
	public static void Drop (string name, float x, float y) {
		Host.Press (GameObject.Find (name));
		Host.Move (x, y);
		Host.Frames (1);
		Host.Release ();
	}

	/// <summary>Drops each item onto its place, whose name is Sample and the item's.</summary>
	public static void Place (params string[] items) {
		foreach (var item in items) {
			Drop (item, At ("Sample" + item).x, At ("Sample" + item).y);
			Assert.Equal (0f, Alpha (item));
			Assert.Equal (1f, Alpha ("Sample" + item));
		}
	}

	/// <summary>Holds the tool on each spot in turn until it clears, and lets it go.</summary>
	public static void Rub (string tool, params string[] spots) {
		Hold (tool, spots);
		Host.Release ();
	}

	/// <summary>Holds the tool on each spot in turn until it clears.</summary>
	public static void Hold (string tool, params string[] spots) {
		Host.Frames (1);
		Host.Press (GameObject.Find (tool));
		foreach (var spot in spots) {
			Host.Move (At (spot).x, At (spot).y);
			for (int i = 0; i < 300 && Alpha (spot) > 0f; i++) Host.Frames (1);
			Assert.True (Alpha (spot) <= 0f, spot + " is not clean");
		}
	}

	/// <summary>Holds the tool at (x, y) for as long as a fade from one to none takes, and lets it go.</summary>
	public static void Sweep (string tool, float x, float y) {
		Host.Frames (1);
		Host.Press (GameObject.Find (tool));
		Host.Move (x, y);
		Host.Run (2.1f);
		Host.Release ();
	}

	/// <summary>The room's end shows home; home shows the loading panel or not, asks for the ad and loads the room selection.</summary>
	public static void GoHome (string ad, bool panel) {
		Assert.True (GameObject.Find ("newparend").GetComponent<ParticleSystem> ().isPlaying);
		Assert.True (GameObject.Find ("task4").GetComponent<AudioSource> ().isPlaying);
		Assert.True (GameObject.Find ("task5").GetComponent<AudioSource> ().isPlaying);
		Assert.NotNull (GameObject.Find ("homeBtn"));
		Program.Tap (GameObject.Find ("homeBtn"));
		Assert.Equal (panel ? 1f : 0f, Alpha ("Loadingpanal"));
		Assert.Contains ("ad asked for: " + ad, Host.log);
		Host.Run (1.1f);
		Assert.Equal ("ScrollingBg", Application.loadedLevelName);
	}
}

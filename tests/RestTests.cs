/*
 * Covers the gym, the end screen, the end of each cleaning step and the looping effects. Each test
 * loads through Load, which adds the end screen's sound and particles to what Rooms.Open gives
 * every room and then runs the test's builder. Gym builds a GymScene with its four activities, its
 * level selection, a hidden home button and Btn2 to Btn4. It returns the script so tests can call
 * it or message it. The theories run one body over many script types and decide per type which
 * effects to expect.
 */
using System;
using UnityEngine;
using Xunit;
using static Rooms;

public class RestTests {

	/// <summary>Loads a level built by the builder, with what every room has and the end screen's and a step's particles and sound.</summary>
	static void Load (Action build) {
		// Every level here is named Level. The added objects sit at x 30, apart from the objects
		// the builder places.
		Open ("Level", () => {
			Host.Add ("task1", 30f, 6f, typeof (AudioSource));
			foreach (var name in new[] { "subpar1", "subpar2", "starpar1" }) Host.Add (name, 30f, 8f, typeof (ParticleSystem));
			build ();
		});
	}

	static bool Plays (string name) { return GameObject.Find (name).GetComponent<ParticleSystem> ().isPlaying; }

	/// <summary>
	/// gym is assigned inside the builder, which runs during Load, so it is set when returned.
	/// </summary>
	static GymScene Gym () {
		GymScene gym = null;
		Load (() => {
			gym = Host.Add ("GymScene", 0f, 0f, typeof (GymScene)).GetComponent<GymScene> ();
			gym.Runing = Host.Add ("Runing", 0f, 0f);
			gym.Hand = Host.Add ("Hand", 0f, 0f);
			gym.Leg = Host.Add ("Leg", 0f, 0f);
			gym.Balling = Host.Add ("Balling", 0f, 0f);
			gym.LevelSelection = Host.Add ("LevelSelection", 0f, 0f);
			gym.homeBtn = Host.Add ("homeBtn", 0f, 0f);
			gym.homeBtn.SetActive (false);
			// Btn2 to Btn4 sit at x 2 to 4 and send Level2 to Level4 to the gym.
			for (int n = 2; n <= 4; n++) Program.Button (Host.Add ("Btn" + n, n, -3f), gym.gameObject, "Level" + n, false);
		});
		return gym;
	}

	/// <summary>
	/// The order matches Selection numbers 1 to 4, so index n - 1 tells whether activity n is
	/// shown.
	/// </summary>
	static bool[] Shown (GymScene gym) {
		return new[] { gym.Runing.activeSelf, gym.Hand.activeSelf, gym.Leg.activeSelf, gym.Balling.activeSelf };
	}

	[Fact]
	public void GymShowsOneActivityAndItsLevelSelectionComesBackWithTheNextButton () {
		var gym = Gym ();
		for (int n = 1; n <= 4; n++) {
			// Selection n must show only activity n and shrink LevelSelection to (0, 0, 1).
			// LoadSelectionForLevel n+1 then brings it back to full scale and enables Btn n+1.
			gym.gameObject.SendMessage ("Selection", n);
			Host.Run (0.5f);
			Assert.Equal (new[] { n == 1, n == 2, n == 3, n == 4 }, Shown (gym));
			Assert.Equal (new Vector3 (0f, 0f, 1f), gym.LevelSelection.transform.localScale);
			// There is no Btn5, so the fourth pass stops here, and LoadSelectionForLevel5 is
			// called directly after the loop.
			if (n == 4) break;
			gym.gameObject.SendMessage ("LoadSelectionForLevel" + (n + 1));
			Host.Run (0.5f);
			Assert.Equal (new Vector3 (1f, 1f, 1f), gym.LevelSelection.transform.localScale);
			Assert.True (GameObject.Find ("Btn" + (n + 1)).GetComponent<tk2dButton> ().enabled);
		}
		gym.LoadSelectionForLevel5 ();
		Assert.True (gym.homeBtn.activeSelf);
		// The gym asks for a Unity skippable ad, not the AdMob interstitial of the menu and rooms,
		// and ScrollingBg is loaded one frame later.
		gym.ShowAdHere ();
		Assert.Contains ("ad asked for: Unity skippable", Host.log);
		Host.Frames (1);
		Assert.Equal ("ScrollingBg", Application.loadedLevelName);
	}

	[Fact]
	public void GymSelectionOfAnotherNumberChangesNothing () {
		var gym = Gym ();
		var before = Shown (gym);
		// 0 and 5 lie just outside 1 to 4. Neither may change which activity is shown or shrink
		// LevelSelection.
		foreach (var n in new[] { 0, 5 }) gym.gameObject.SendMessage ("Selection", n);
		Host.Run (1f);
		Assert.Equal (before, Shown (gym));
		Assert.Equal (new Vector3 (1f, 1f, 1f), gym.LevelSelection.transform.localScale);
	}

	[Fact]
	public void EndScreenScalesItsButtonsInThenEnablesThem () {
		string[] buttons = { "home", "retry", "rateus" };
		Load (() => {
			var end = Host.Add ("LastScene", 0f, 0f, typeof (LastScene));
			for (int i = 0; i < buttons.Length; i++) {
				Program.Button (Host.Add (buttons[i], -2f + 2f * i, 0f), end, buttons[i], true);
				// Each button starts at scale (0, 0, 1), so the end screen's scaling in can be
				// observed.
				GameObject.Find (buttons[i]).transform.localScale = new Vector3 (0f, 0f, 1f);
			}
		});
		// The buttons reach scale 1 one after another, 0.5 s apart. Each stays disabled with its
		// collider off while checked; for example, retry is still off after home has grown.
		for (int i = 0; i < buttons.Length; i++) {
			Assert.False (GameObject.Find (buttons[i]).GetComponent<tk2dButton> ().enabled);
			Assert.False (Collides (buttons[i]));
			Host.Run (0.5f);
			Assert.Equal (1f, GameObject.Find (buttons[i]).transform.localScale.x);
		}
		Host.Frames (1);
		foreach (var button in buttons) {
			Assert.True (GameObject.Find (button).GetComponent<tk2dButton> ().enabled);
			// Once enabled, every button has a collider of size (1.46, 1.75, 0) and a niddle
			// component.
			Assert.Equal (new Vector3 (1.46f, 1.75f, 0f), GameObject.Find (button).GetComponent<BoxCollider> ().size);
			Assert.NotNull (GameObject.Find (button).GetComponent<niddle> ());
		}
		Assert.True (Plays ("starpar1"));
		Assert.True (GameObject.Find ("task1").GetComponent<AudioSource> ().isPlaying);
		// home asks for Scene1 and retry asks for Scene7.
		Program.Tap (GameObject.Find ("home"));
		Assert.Equal ("Scene1", Host.levelAskedFor);
		Program.Tap (GameObject.Find ("retry"));
		Assert.Equal ("Scene7", Host.levelAskedFor);
	}

	[Theory]
	[InlineData (typeof (NewClass))]
	[InlineData (typeof (ReceptionCleaning))]
	[InlineData (typeof (WallCleaning))]
	[InlineData (typeof (LobbyCleaning))]
	[InlineData (typeof (NetCleaning))]
	[InlineData (typeof (LobbyWallCleaning))]
	[InlineData (typeof (CapRotation))]
	[InlineData (typeof (WashRoomCleaning))]
	[InlineData (typeof (WRNetCleaning))]
	[InlineData (typeof (WRWallCleaning))]
	[InlineData (typeof (FloorCleaning))]
	[InlineData (typeof (MatCleaning))]
	[InlineData (typeof (LCleaning))]
	[InlineData (typeof (LNetCleaning))]
	[InlineData (typeof (LaundryWallCleaning))]
	[InlineData (typeof (LFloorCleaning))]
	[InlineData (typeof (LMatCleaning))]
	[InlineData (typeof (scenefinish))]
	[InlineData (typeof (LevelStart))]
	public void EndOfAStepBouncesNextInWithItsEffects (Type script) {
		// Each step script sits on an object named Step beside an object named next, and the step
		// is ended by the endscene message.
		Load (() => {
			Host.Add ("Step", 0f, 0f, script);
			Host.Add ("next", 12f, 3f);
		});
		GameObject.Find ("Step").SendMessage ("endscene");
		// task4 and task5 come from Rooms.Open, and both must start playing at the moment the step
		// ends.
		Assert.True (GameObject.Find ("task4").GetComponent<AudioSource> ().isPlaying);
		Assert.True (GameObject.Find ("task5").GetComponent<AudioSource> ().isPlaying);
		Host.Run (1f);
		// One second later, next has moved from (12, 3) to (8.91, -1.14).
		Assert.Equal (new Vector3 (8.91f, -1.14f, 0f), At ("next"));
		// scenefinish and LevelStart are the exceptions: they add no rightarrow to next and leave
		// subpar1 and subpar2 idle. Only LevelStart plays newparend and leaves the asked-for level
		// empty; the others ask for Level, the level they are in.
		bool arrow = script != typeof (scenefinish) && script != typeof (LevelStart);
		Assert.Equal (arrow, GameObject.Find ("next").GetComponent<rightarrow> () != null);
		Assert.Equal (arrow, Plays ("subpar1") && Plays ("subpar2"));
		Assert.Equal (script == typeof (LevelStart), Plays ("newparend"));
		Assert.Equal (script == typeof (LevelStart) ? "" : "Level", Host.levelAskedFor);
	}

	[Theory]
	[InlineData (typeof (ArrowEffect), "scale x", 0.98f, 1f)]
	[InlineData (typeof (DownArrowEffect), "y", -0.2f, 0f)]
	[InlineData (typeof (rightarrow), "x", -0.2f, 0f)]
	[InlineData (typeof (niddle), "angle", -5f, 5f)]
	[InlineData (typeof (CranEffect), "angle", -3f, 3f)]
	[InlineData (typeof (ButtonEffect), "angle", -5f, 5f)]
	[InlineData (typeof (jellyeffect), "scale y", 0.9f, 1f)]
	[InlineData (typeof (BlinkEffect), "alpha", 0f, 1f)]
	[InlineData (typeof (IndicatorControler), "y", -1.1f, 1.51f)]
	public void EffectKeepsItsObjectGoingWithinItsBounds (Type effect, string what, float low, float high) {
		// The object has alpha 1 and the effect under test. The first 2 s let it settle into its
		// loop before sampling starts.
		Load (() => Rooms.Sprite ("Effect", 0f, 0f, 1f, effect));
		var tr = GameObject.Find ("Effect").transform;
		Host.Run (2f);
		float min = float.MaxValue, max = float.MinValue;
		// 150 single frames are sampled, and the lowest and highest values must match the row's
		// bounds. For example, niddle must swing its z angle between -5 and 5.
		for (int i = 0; i < 150; i++) {
			Host.Frames (1);
			// The what argument picks the quantity the effect drives; any value not named here
			// falls through to the sprite's alpha.
			float value = what == "x" ? tr.position.x : what == "y" ? tr.position.y : what == "angle" ? tr.eulerAngles.z
				: what == "scale x" ? tr.localScale.x : what == "scale y" ? tr.localScale.y : Alpha ("Effect");
			min = Math.Min (min, value);
			max = Math.Max (max, value);
		}
		Assert.Equal (low, min, 3);
		Assert.Equal (high, max, 3);
	}
}

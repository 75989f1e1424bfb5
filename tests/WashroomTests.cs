/*
 * Plays the washroom level with each set of five cleaning scripts from Sets, holding both script
 * families to the same order. Open builds the room: trash for the bin, two items to place, and
 * spots for five tools, each chain carrying one script of the set. It also adds the wiper's target
 * Item18 and nine indicators. Only Item16 among the spots, and only Dustr1 and Dustr2 among the
 * tools, start with colliders on. The tests then check the full order of play, the one clip a
 * shared script starts, and when a tool sounds.
 */
using System;
using UnityEngine;
using Xunit;
using static Rooms;

public class WashroomTests {

	static readonly string[] Trash = { "Item1", "Item2", "Item3" };
	static readonly string[] Wipe = { "Item7", "Item8", "Item9", "Item10", "Item11" };
	static readonly string[] Floor = { "Item12", "Item13", "Item14", "Item15" };

	/// <summary>
	/// Each row lists its scripts by role, matching how Open uses set[0] to set[4]: the wiped
	/// spots, the net spots, the wall spot, the floor and the mat.
	/// </summary>
	public static readonly TheoryData<Type[]> Sets = new TheoryData<Type[]> {
		new[] { typeof (WashRoomCleaning), typeof (WRNetCleaning), typeof (WRWallCleaning), typeof (FloorCleaning), typeof (MatCleaning) },
		new[] { typeof (LCleaning), typeof (LNetCleaning), typeof (LaundryWallCleaning), typeof (LFloorCleaning), typeof (LMatCleaning) },
	};

	/// <summary>What the washroom's scripts find, as its scene holds it, with this set of cleaning scripts on the dirt.</summary>
	static void Open (Type[] set) {
		Rooms.Open ("BathroomScene", () => {
			var room = Host.Add ("WashRoomScene", 0f, 0f, typeof (WashRoomScene));
			var scene = room.GetComponent<WashRoomScene> ();
			scene.DropItems = BinItems (Trash, 6f, "WRDustBin");
			scene.ArrangeItems = PlacedItems (new[] { "Item5", "Item6" }, -1f, typeof (WRItemDropHandler));
			scene.homeBtn = Home (room);
			// Every spot starts with its collider off except Item16, the first mat spot.
			for (int i = 0; i < Wipe.Length; i++) Spot (Wipe[i], -7f + 1.5f * i, 4.5f, set[0], false);
			Spot ("Item20", -7f, 3f, set[1], false);
			Spot ("Item21", -5.5f, 3f, set[1], false);
			Spot ("Item19", -4f, 3f, set[2], false);
			for (int i = 0; i < Floor.Length; i++) Spot (Floor[i], -2.5f + 1.5f * i, 3f, set[3], false);
			Spot ("Item16", 3.5f, 3f, set[4], true);
			Spot ("Item17", 5f, 3f, set[4], false);
			Sprite ("Item18", 8f, 0f, 1f);
			for (int n = 1; n <= 9; n++) Sprite ("Ind" + n, 10f, 2f * n, 0f, typeof (MeshRenderer));
			string[] tools = { "Dustr1", "NetBroom", "Dustr2", "Vaccum", "MatBrush", "Waiper" };
			for (int i = 0; i < tools.Length; i++) {
				var tool = Sprite (tools[i], -7f + 1.5f * i, -9f, 0.5f, typeof (BoxCollider), typeof (MeshRenderer), typeof (AudioSource));
				// Only Dustr1 (i 0) and Dustr2 (i 2) start with their colliders on.
				tool.GetComponent<BoxCollider> ().enabled = i == 0 || i == 2;
			}
			Host.Add ("PaperBinTop", 5.83f, 3f);
		});
	}

	static bool Sounds (string tool) { return GameObject.Find (tool).GetComponent<AudioSource> ().isPlaying; }

	[Theory]
	[MemberData (nameof (Sets))]
	public void WashroomPlaysToItsEndWithEitherSetOfCleaningScripts (Type[] set) {
		Open (set);
		// Trash is dropped at (2.2, -2.7). After 2.1 s the bin top has moved to (5.83, -1.97).
		foreach (var trash in Trash) Drop (trash, 2.2f, -2.7f);
		Host.Run (2.1f);
		Assert.Equal (new Vector3 (5.83f, -1.97f, 0f), At ("PaperBinTop"));
		Place ("Item5", "Item6");
		// The tools are used in this order, each on its spots in list order, and each must end
		// hidden and silent.
		Rub ("Dustr1", Wipe);
		Rub ("NetBroom", "Item20", "Item21");
		Rub ("Dustr2", "Item19");
		Rub ("Vaccum", Floor);
		Rub ("MatBrush", "Item16", "Item17");
		foreach (var tool in new[] { "Dustr1", "NetBroom", "Dustr2", "Vaccum", "MatBrush" }) {
			Assert.False (GameObject.Find (tool).GetComponent<MeshRenderer> ().enabled, tool + " is still shown");
			Assert.False (Sounds (tool), tool + " still sounds");
		}
		// The wiper, swept at (-2, -1.9), clears Item18 and fades out; this is the last step
		// before home.
		Sweep ("Waiper", -2f, -1.9f);
		Assert.True (Alpha ("Item18") <= 0f);
		Assert.False (Sounds ("Waiper"));
		Assert.Equal (0f, Alpha ("Waiper"));
		GoHome ("AdMob interstitial", true);
	}

	[Theory]
	[MemberData (nameof (Sets))]
	public void ACleaningScriptOnSeveralSpotsStartsOneClip (Type[] set) {
		// Two rooms are opened in turn: one with the first script on every Wipe spot, one with the
		// floor script on every Floor spot. Of the sources random1 to random14, exactly one must
		// be playing, however many spots share the script.
		foreach (var (spots, script) in new[] { (Wipe, set[0]), (Floor, set[3]) }) {
			Rooms.Open ("BathroomScene", () => {
				for (int i = 0; i < spots.Length; i++) Spot (spots[i], -7f + 1.5f * i, 3f, script, false);
			});
			int playing = 0;
			for (int i = 1; i <= 14; i++) if (Sounds ("random" + i)) playing++;
			Assert.Equal (1, playing);
		}
	}

	[Theory]
	[MemberData (nameof (Sets))]
	public void ToolSoundsWhileHeldUntilLetGoOrItsLastSpotClearsAndTheWiperCleansOnlyInItsArea (Type[] set) {
		Open (set);
		// Sending the message activates the vacuum directly, so the test starts at the floor step.
		GameObject.Find ("WashRoomScene").SendMessage ("VaccumActive");
		Host.Frames (1);
		// The vacuum sounds only while held. Holding it over Item12 and Item13 keeps it playing
		// and letting go stops it. Clearing Item15, its last spot, leaves it silent.
		Host.Press (GameObject.Find ("Vaccum"));
		Assert.True (Sounds ("Vaccum"));
		Host.Release ();
		Assert.False (Sounds ("Vaccum"));
		Hold ("Vaccum", "Item12", "Item13");
		Assert.True (Sounds ("Vaccum"));
		Host.Release ();
		Assert.False (Sounds ("Vaccum"));
		Rub ("Vaccum", "Item14", "Item15");
		Assert.False (Sounds ("Vaccum"));

		GameObject.Find ("WashRoomScene").SendMessage ("WaiperActive");
		// Swept at (-0.9, -1.9), outside its area, the wiper leaves Item18 at alpha 1. The room
		// does not end, so homeBtn stays hidden.
		Sweep ("Waiper", -0.9f, -1.9f);
		Assert.Equal (1f, Alpha ("Item18"));
		Assert.Null (GameObject.Find ("homeBtn"));
	}
}

/*
 * Plays the reception level through its steps. Build lays out every object the room's scripts look
 * up: trash for the bin, items to place, dust and wall spots, and the tools. Rooms.Open reloads
 * the level for each test. The main test goes in the order trash, placing, spray, duster on Dust,
 * duster on Wall, broom, then home. The other tests check that drops outside a target, and rubs
 * out of turn, are refused.
 */
using UnityEngine;
using Xunit;
using static Rooms;

public class ReceptionTests {

	/// <summary>
	/// The arrays give the order in which each group is handled. Dust lists Item19 first, and only
	/// that first spot starts with its collider on, so its list order is the rubbing order.
	/// </summary>
	static readonly string[] Trash = { "Item10", "Item11", "Item12", "Item13", "Item14", "Item15" };
	static readonly string[] Arrange = { "Item1", "Item2", "Item3", "Item4", "Item5", "Item6", "Item7", "Item8" };
	static readonly string[] Dust = { "Item19", "Item18", "Item17", "Item16", "Item9" };
	static readonly string[] Wall = { "Item21", "Item22", "Item24" };

	public ReceptionTests () {
		// Open resets the world and loads Reception built by Build, so each test starts with a new
		// room.
		Open ("Reception", Build);
	}

	/// <summary>What the reception's scripts find, as its scene holds it.</summary>
	static void Build () {
		// The scene's Items, ArrangeItems and homeBtn fields are assigned from the built objects,
		// so its script holds these arrays and the hidden home button.
		var room = Host.Add ("ReceptionScene", 0f, 0f, typeof (ReceptionScene));
		var scene = room.GetComponent<ReceptionScene> ();
		scene.Items = BinItems (Trash, 4.5f, "DustBin");
		scene.ArrangeItems = PlacedItems (Arrange, -5.5f, typeof (ItemCollisionHandler));
		scene.homeBtn = Home (room);
		// Spots sit 1.5 apart from x -7, and only index 0 of each chain starts with its collider
		// on. For example, Item19 sits at (-7, 3) and Item21 at (-7, 1.5).
		for (int i = 0; i < Dust.Length; i++) Spot (Dust[i], -7f + 1.5f * i, 3f, typeof (ReceptionCleaning), i == 0);
		for (int i = 0; i < Wall.Length; i++) Spot (Wall[i], -7f + 1.5f * i, 1.5f, typeof (WallCleaning), i == 0);
		// Item20 starts at alpha 0 and Item23 at 1. The spray step must raise Item20's alpha, and
		// the broom must fade Item23 out.
		Sprite ("Item20", 8f, -6f, 0f, typeof (MeshRenderer));
		Sprite ("Item23", 8f, -8f, 1f);
		for (int n = 1; n <= 4; n++) Sprite ("Ind" + n, 10f, 2f * n, 0f, typeof (MeshRenderer));
		// Of the tools, only the spray bottle is wired as a button; a tap sends SprayActive to the
		// room.
		Program.Button (Sprite ("Spraybottle", -6f, -8f, 0.5f, typeof (AudioSource)), room, "SprayActive", true);
		Sprite ("Dustr2", -4f, -8f, 0.5f, typeof (BoxCollider), typeof (MeshRenderer), typeof (AudioSource));
		Sprite ("Dustr1", -2f, -8f, 0.5f, typeof (BoxCollider), typeof (MeshRenderer));
		Sprite ("Broom", 0f, -8f, 0.5f, typeof (BoxCollider), typeof (MeshRenderer));
		Host.Add ("SprayPartical", 8f, 0f, typeof (ParticleSystem));
		Host.Add ("PaperBinTop", 5.83f, 3f);
	}

	[Fact]
	public void ReceptionPlaysToItsEndAndHomeGoesBackToTheRoomSelection () {
		// Each trash item is dropped at (4, -2.3), inside the bin. 1.1 s later the bin top has
		// moved to (5.83, -1.97), and every item's x matches the bin's.
		foreach (var trash in Trash) Drop (trash, 4f, -2.3f);
		Host.Run (1.1f);
		Assert.Equal (new Vector3 (5.83f, -1.97f, 0f), At ("PaperBinTop"));
		foreach (var trash in Trash) Assert.Equal (5.83f, At (trash).x, 3);

		Place (Arrange);
		Assert.Equal (1f, Alpha ("Spraybottle"));
		// The bottle's alpha is 1 once all eight items are placed, and one frame passes before it
		// is tapped.
		Host.Frames (1);
		Program.Tap (GameObject.Find ("Spraybottle"));
		Assert.True (GameObject.Find ("SprayPartical").GetComponent<ParticleSystem> ().isPlaying);
		// A 2.1 s sweep at (-1, -1.5) leaves the bottle at alpha 0 with its particles stopped and
		// its dg component removed.
		Sweep ("Spraybottle", -1f, -1.5f);
		Assert.True (Alpha ("Item20") > 1f);
		Assert.Equal (0f, Alpha ("Spraybottle"));
		Assert.False (GameObject.Find ("SprayPartical").GetComponent<ParticleSystem> ().isPlaying);
		Assert.Null (GameObject.Find ("Spraybottle").GetComponent<dg> ());

		// After the Dust spots, Item20 and the Dustr2 renderer are hidden. After the Wall spots,
		// Dustr1 and the last indicator Ind4 are hidden too. homeBtn is still inactive, so Find
		// returns null.
		Rub ("Dustr2", Dust);
		Assert.False (GameObject.Find ("Item20").GetComponent<MeshRenderer> ().enabled);
		Assert.False (GameObject.Find ("Dustr2").GetComponent<MeshRenderer> ().enabled);
		Rub ("Dustr1", Wall);
		Assert.False (GameObject.Find ("Dustr1").GetComponent<MeshRenderer> ().enabled);
		Assert.False (GameObject.Find ("Ind4").GetComponent<MeshRenderer> ().enabled);
		Assert.Null (GameObject.Find ("homeBtn"));

		// The broom is the last step. Only after it has faded Item23 does GoHome find the end
		// effects and the home button.
		Sweep ("Broom", 0f, -3f);
		Assert.True (Alpha ("Item23") <= 0f);
		Assert.Equal (0f, Alpha ("Broom"));
		GoHome ("AdMob interstitial", true);
	}

	[Fact]
	public void TrashLetGoOutsideTheBinGoesBackAndOnlyTheItemWhoseTurnItIsMoves () {
		// Item10, let go at the origin outside the bin, snaps back to its start and keeps both its
		// collider and its dg component.
		var start = At ("Item10");
		Drop ("Item10", 0f, 0f);
		Assert.Equal (start, At ("Item10"));
		Assert.True (Collides ("Item10"));
		Assert.NotNull (GameObject.Find ("Item10").GetComponent<dg> ());

		// Item11 is dropped into the bin while it is still Item10's turn, so it stays where it was
		// and keeps its dg component.
		var waiting = At ("Item11");
		Drop ("Item11", 4f, -2.3f);
		Host.Run (1f);
		Assert.Equal (waiting, At ("Item11"));
		Assert.NotNull (GameObject.Find ("Item11").GetComponent<dg> ());

		// Once Item10 is in the bin, Item11's collider is on. Item12, dropped out of turn, keeps
		// its dg component.
		Drop ("Item10", 4f, -2.3f);
		Drop ("Item12", 4f, -2.3f);
		Assert.NotNull (GameObject.Find ("Item12").GetComponent<dg> ());
		Assert.True (Collides ("Item11"));
	}

	[Fact]
	public void ToolRubsOnlyItsOwnSpotsAndOnlyInTheirOrder () {
		// Sending the message activates the duster directly, so the test starts at the dust step.
		GameObject.Find ("ReceptionScene").SendMessage ("ReceptionDusterActive");
		Host.Frames (1);
		Host.Press (GameObject.Find ("Dustr2"));
		// Item18 comes after Item19 in Dust, and Item21 belongs to the wall chain. A second on
		// either one must leave its alpha at 1.
		foreach (var other in new[] { "Item18", "Item21" }) {
			Host.Move (At (other).x, At (other).y);
			Host.Run (1f);
			Assert.Equal (1f, Alpha (other));
		}
		Host.Release ();
		// After release, rubbing in order clears Item19 and then Item18, while the wall spot
		// Item21 stays untouched.
		Rub ("Dustr2", "Item19", "Item18");
		Assert.Equal (1f, Alpha ("Item21"));
	}
}

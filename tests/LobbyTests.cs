using UnityEngine;
using Xunit;
using static Rooms;

public class LobbyTests {

	static readonly string[] Trash = { "Item1", "Item2", "Item3", "Item4" };
	static readonly string[] Dust = { "Item7", "Item8", "Item9", "Item10", "Item17", "Item18", "Item19", "Item20" };
	/// <summary>
	/// Parts[i] belongs on Places[i]; the tests drop them pairwise by index, and only Places from
	/// index 2, the four screw caps, get a CapRotation.
	/// </summary>
	static readonly string[] Parts = { "RightPlate", "LeftPlate", "Screw1", "Screw2", "Screw3", "Screw4" };
	static readonly string[] Places = { "SampleRightPlate", "SampleLeftPlate", "ScrewCap1", "ScrewCap2", "ScrewCap3", "ScrewCap4" };

	public LobbyTests () {
		Open ("LobbyScene", Build);
	}

	/// <summary>What the lobby's scripts find, as its scene holds it.</summary>
	static void Build () {
		var room = Host.Add ("LobbyScene", 0f, 0f, typeof (LobbyScene));
		var scene = room.GetComponent<LobbyScene> ();
		scene.DropItems = BinItems (Trash, 6f, "LobbyDustBin");
		scene.ArrangeItems = PlacedItems (new[] { "Item5", "Item6" }, -1f, typeof (ItemDropHandler));
		scene.FixLedItems = new GameObject[Parts.Length];
		for (int i = 0; i < Parts.Length; i++) {
			scene.FixLedItems[i] = Sprite (Parts[i], -7f + 1.5f * i, -4.5f, 1f, typeof (dg));
			Sprite (Places[i], -7f + 1.5f * i, -7.5f, 0f, typeof (BoxCollider), typeof (LedPlateFixHandler));
			if (i >= 2) GameObject.Find (Places[i]).AddComponent<CapRotation> ();
		}
		scene.homeBtn = Home (room);
		for (int i = 0; i < Dust.Length; i++) Spot (Dust[i], -7f + 1.5f * i, 4.5f, typeof (LobbyCleaning), false);
		Spot ("Item11", -7f, 3f, typeof (NetCleaning), false);
		Spot ("Item12", -5.5f, 3f, typeof (NetCleaning), false);
		Spot ("Item13", -4f, 3f, typeof (LobbyWallCleaning), false);
		Spot ("Item14", -2.5f, 3f, typeof (LobbyWallCleaning), false);
		Sprite ("Item15", 8f, 0f, 1f);
		Sprite ("Item16", 8f, -2f, 1f);
		for (int n = 1; n <= 8; n++) Sprite ("Ind" + n, 10f, 2f * n, 0f, typeof (MeshRenderer));
		string[] tools = { "Dustr1", "NetBroom", "Dustr2", "Vaccum", "Broom", "Screwer", "HangLed" };
		for (int i = 0; i < tools.Length; i++) Sprite (tools[i], -7f + 1.5f * i, -9f, 0.5f, typeof (BoxCollider), typeof (MeshRenderer));
		GameObject.Find ("Screwer").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("HangLed").GetComponent<MeshRenderer> ().enabled = false;
		Sprite ("HangLedSample", 0.7f, 2f, 0f);
		// Both start at zero scale; the first test expects LedBoard at 1 after OpenBoard, then
		// after the screws LedBoard back at (0, 0, 1) and CompleteStand at 1.
		Host.Add ("LedBoard", 5f, 0f).transform.localScale = new Vector3 (0f, 0f, 1f);
		Host.Add ("CompleteStand", 5f, 2f).transform.localScale = new Vector3 (0f, 0f, 1f);
		Program.Button (Sprite ("LedBtn", 6f, -9f, 1f), room, "LedActive", false);
		Host.Add ("PaperBinTop", 5.83f, 3f);
	}

	/// <summary>
	/// Host.Move only sets the pointer; while Screwer stays pressed, each of the two frames per cap
	/// sends it OnMouseDrag with the pointer over that cap before the cap's collider is checked.
	/// HangLed's renderer comes on between 1.9 s and 2.1 s after the release.
	/// </summary>
	static void Screw () {
		Host.Frames (1);
		Host.Press (GameObject.Find ("Screwer"));
		for (int n = 1; n <= 4; n++) {
			Host.Move (At ("ScrewCap" + n).x, At ("ScrewCap" + n).y);
			Host.Frames (2);
			Assert.False (Collides ("ScrewCap" + n));
		}
		Host.Release ();
		Host.Run (1.9f);
		Assert.False (GameObject.Find ("HangLed").GetComponent<MeshRenderer> ().enabled);
		Host.Run (0.2f);
		Assert.True (GameObject.Find ("HangLed").GetComponent<MeshRenderer> ().enabled);
	}

	static void OpenBoard () {
		Program.Tap (GameObject.Find ("LedBtn"));
		Host.Run (1.1f);
	}

	[Fact]
	public void LobbyPlaysToItsEndAndHomeAsksForTheChartboostAd () {
		foreach (var trash in Trash) Drop (trash, 3.6f, -2f);
		Host.Run (3.1f);
		// The bin lid goes from y 3 to -1.97 within 3.1 s of the last drop.
		Assert.Equal (new Vector3 (5.83f, -1.97f, 0f), At ("PaperBinTop"));
		Place ("Item5", "Item6");
		Rub ("Dustr1", Dust);
		Assert.False (GameObject.Find ("Dustr1").GetComponent<MeshRenderer> ().enabled);
		Rub ("NetBroom", "Item11", "Item12");
		Rub ("Dustr2", "Item13", "Item14");
		Sweep ("Vaccum", -1f, -2.2f);
		Assert.True (Alpha ("Item15") <= 0f);
		Assert.Equal (1f, Alpha ("Broom"));
		Sweep ("Broom", -1f, -2.2f);
		Assert.True (Alpha ("Item16") <= 0f);
		Assert.Equal (1f, Alpha ("Ind8"));

		OpenBoard ();
		Assert.Equal (new Vector3 (1f, 1f, 1f), GameObject.Find ("LedBoard").transform.localScale);
		for (int i = 0; i < Parts.Length; i++) Drop (Parts[i], At (Places[i]).x, At (Places[i]).y);
		foreach (var part in Parts) Assert.Equal (0f, Alpha (part));
		foreach (var place in Places) Assert.Equal (1f, Alpha (place));
		Assert.True (GameObject.Find ("Screwer").GetComponent<MeshRenderer> ().enabled);
		Screw ();
		Assert.Equal (-1080f, GameObject.Find ("ScrewCap4").transform.eulerAngles.z);
		Assert.Equal (new Vector3 (0f, 0f, 1f), GameObject.Find ("LedBoard").transform.localScale);
		Assert.Equal (new Vector3 (1f, 1f, 1f), GameObject.Find ("CompleteStand").transform.localScale);

		Host.Frames (1);
		Drop ("HangLed", 0.7f, 0.2f);
		Assert.Equal (0f, Alpha ("HangLed"));
		Assert.Equal (1f, Alpha ("HangLedSample"));
		GoHome ("Chartboost interstitial", false);
	}

	[Fact]
	public void LobbyLoadedAgainPlaysItsScrewStageToHangLedAgain () {
		for (int round = 0; round < 2; round++) {
			// Application.LoadLevel only records the request; Host loads the level at the end of
			// the first frame and starts the new objects' scripts in the second, so round two
			// messages a new LobbyScene.
			GameObject.Find ("LobbyScene").SendMessage ("ScrewerActive");
			Screw ();
			Application.LoadLevel ("LobbyScene");
			Host.Frames (2);
		}
	}

	[Fact]
	public void LedButtonWaitsForTheBroomAndAPartOnAnotherPartsPlaceIsNotTaken () {
		// Before the broom stage the LED button does nothing: the board keeps scale 0.
		OpenBoard ();
		Assert.Equal (0f, GameObject.Find ("LedBoard").transform.localScale.x);
		GameObject.Find ("LobbyScene").SendMessage ("BroomActive");
		Sweep ("Broom", -1f, -2.2f);
		Assert.True (Alpha ("Item16") <= 0f);
		OpenBoard ();
		Assert.Equal (1f, GameObject.Find ("LedBoard").transform.localScale.x);

		var start = At ("RightPlate");
		// A part dropped on another part's place stays where it was, that place stays hidden and
		// the part still collides; its own place then takes it and LeftPlate becomes collidable.
		Drop ("RightPlate", At ("SampleLeftPlate").x, At ("SampleLeftPlate").y);
		Assert.Equal (start, At ("RightPlate"));
		Assert.Equal (0f, Alpha ("SampleLeftPlate"));
		Assert.True (Collides ("RightPlate"));
		Drop ("RightPlate", At ("SampleRightPlate").x, At ("SampleRightPlate").y);
		Assert.Equal (1f, Alpha ("SampleRightPlate"));
		Assert.True (Collides ("LeftPlate"));
	}
}

using UnityEngine;
using Xunit;
using static Rooms;

public class LaundryTests {

	public LaundryTests () {
		Open ("LaundryScene", Build);
	}

	/// <summary>What the laundry's scripts find, as its scene holds it.</summary>
	static void Build () {
		var room = Host.Add ("LaundryScene", 0f, 0f, typeof (LaundryScene));
		var scene = room.GetComponent<LaundryScene> ();
		scene.DropItems = new GameObject[10];
		// Item n and SampleItem n share x = -8 + 1.5n, from -6.5 for n = 1 to 7 for n = 10, the
		// washed item at y 6 above its place at y -6; DropItems[n - 1] holds Item n.
		for (int n = 1; n <= 10; n++) {
			scene.DropItems[n - 1] = Sprite ("Item" + n, -8f + 1.5f * n, 6f, 0f, typeof (dg));
			scene.DropItems[n - 1].GetComponent<BoxCollider> ().enabled = false;
			Sprite ("SampleItem" + n, -8f + 1.5f * n, -6f, 0f, typeof (BoxCollider), typeof (LaundryItemDropHandler));
		}
		scene.homeBtn = Home (room);
		Program.Button (Sprite ("ChemicalCap", 5f, 3f, 1f), room, "ChemichalCap", false);
		Sprite ("Chemical", -5f, 3f, 1f, typeof (BoxCollider), typeof (Animator)).GetComponent<Animator> ().enabled = false;
		Sprite ("Ind1", 10f, 2f, 0f);
		Host.Add ("ClothBaskit", -8.79f, -2.09f);
		Sprite ("Cloths", -3.4f, -2f, 1f, typeof (BoxCollider));
		Program.Button (Sprite ("BtnOff", 6f, -3f, 1f), room, "BtnOff", false);
		foreach (var name in new[] { "MovingCloth", "MovingCloth2", "BtnOn", "DoorClose", "WashCmplt" }) Sprite (name, 10f, -4f, 0f);
		Sprite ("DoorOpen", 10f, -4f, 1f);
	}

	static bool Enabled (string button) { return GameObject.Find (button).GetComponent<tk2dButton> ().enabled; }

	[Fact]
	public void LaundryPlaysToItsEndAndHomeGoesBackToTheRoomSelection () {
		Assert.NotNull (GameObject.Find ("ChemicalCap").GetComponent<jellyeffect> ());
		Assert.True (Enabled ("ChemicalCap"));
		Program.Tap (GameObject.Find ("ChemicalCap"));
		Assert.False (Enabled ("ChemicalCap"));
		Host.Run (1f);
		Assert.Equal (new Vector3 (7.04f, -0.46f, 0f), At ("ChemicalCap"));
		Assert.NotEqual (0f, GameObject.Find ("ChemicalCap").transform.eulerAngles.z);
		Assert.NotNull (GameObject.Find ("Chemical").GetComponent<dg> ());

		Host.Frames (1);
		Drop ("Chemical", 1.8f, 1.2f);
		Assert.True (GameObject.Find ("Chemical").GetComponent<Animator> ().enabled);
		// The clothes get a dg only between 5.9 s and 6.1 s after the drop, the same window in
		// which Chemical's alpha reaches 0.
		Host.Run (5.9f);
		Assert.Null (GameObject.Find ("Cloths").GetComponent<dg> ());
		Host.Run (0.2f);
		Assert.Equal (0f, Alpha ("Chemical"));
		Assert.NotNull (GameObject.Find ("Cloths").GetComponent<dg> ());
		Host.Run (1f);
		Assert.Equal (-3.433906f, At ("ClothBaskit").x, 4);

		Drop ("Cloths", 2.4f, -0.6f);
		Assert.Equal (0f, Alpha ("Cloths"));
		Assert.Equal (1f, Alpha ("MovingCloth"));
		Assert.Equal (1f, Alpha ("DoorClose"));
		Assert.True (Enabled ("BtnOff"));

		Program.Tap (GameObject.Find ("BtnOff"));
		Assert.Equal (1f, Alpha ("BtnOn"));
		// The wash shows its items between 2.9 s and 3.1 s after the switch.
		Host.Run (2.9f);
		Assert.Equal (0f, Alpha ("Item1"));
		Host.Run (0.2f);
		for (int n = 1; n <= 10; n++) Assert.Equal (1f, Alpha ("Item" + n));
		Assert.Equal (1f, Alpha ("WashCmplt"));
		Assert.Equal (1f, Alpha ("DoorOpen"));
		Assert.True (Collides ("Item1"));

		Place ("Item1", "Item2", "Item3", "Item4", "Item5", "Item6", "Item7", "Item8", "Item9", "Item10");
		GoHome ("AdMob interstitial", true);
	}

	[Fact]
	public void CapAnswersOneTapAndTheMachineWaitsForTheClothes () {
		// BtnOff is still disabled before the clothes are in, so this tap shows no BtnOn, and no
		// wash starts: Item1 is still hidden 4 s later.
		Program.Tap (GameObject.Find ("BtnOff"));
		Assert.Equal (0f, Alpha ("BtnOn"));
		Program.Tap (GameObject.Find ("ChemicalCap"));
		Host.Run (0.5f);
		Program.Tap (GameObject.Find ("ChemicalCap"));
		Host.Run (0.5f);
		Assert.Equal (new Vector3 (7.04f, -0.46f, 0f), At ("ChemicalCap"));
		Host.Run (3f);
		Assert.Equal (0f, Alpha ("Item1"));
	}

	[Fact]
	public void WashedItemOnAnotherItemsPlaceIsNotTaken () {
		// WashComplete is sent straight to the room, skipping every stage before it.
		GameObject.Find ("LaundryScene").SendMessage ("WashComplete");
		Host.Frames (1);
		var start = At ("Item1");
		Drop ("Item1", At ("SampleItem2").x, At ("SampleItem2").y);
		Assert.Equal (start, At ("Item1"));
		Assert.Equal (0f, Alpha ("SampleItem2"));
		Assert.Equal (1f, Alpha ("Item1"));
		Place ("Item1");
		Assert.True (Collides ("Item2"));
	}
}

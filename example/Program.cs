using UnityEngine;

/// <summary>
/// The start: gives the levels "Splash", "MainMenu" and "ScrollingBg" the objects that their code
/// finds, as their scenes would, and plays them as a player would, up to the press on the reception.
/// </summary>
public static class Program {

	public static void Main () {
		AddLevels ();
		Host.LoadLevel ("Splash");
		Host.Run (4f);
		Host.Run (2f);
		Tap (GameObject.Find ("play"));
		Host.Run (8f);
		Tap (GameObject.Find ("ReceptionImg"));
		Host.Frames (1);
		MonoBehaviour.print ("level asked for at the end: " + Host.levelAskedFor);
	}

	public static void AddLevels () {
		Host.AddLevel ("Splash", () => Host.Add ("Splash", 0f, 0f, typeof (Splash)));
		Host.AddLevel ("MainMenu", MainMenu);
		Host.AddLevel ("ScrollingBg", ScrollingBg);
	}

	static void MainMenu () {
		var menu = Host.Add ("MainMenu", 0f, 0f, typeof (MainMenu));
		Host.Add ("bgsound", 0f, 0f, typeof (AudioSource), typeof (BgSoundController));
		Host.Add ("name", -0.019f, 6f);
		Host.Add ("CharGirl", 9f, -0.44f);
		Button (Host.Add ("play", 0f, -6f), menu, "play", true);
	}

	static void ScrollingBg () {
		var scroll = Host.Add ("ScrollBg", 0f, 0f, typeof (ScrollBg));
		Randoms ();
		Host.Add ("Content", 0f, 0f);
		Host.Add ("ScrollableArea_Vertical", 0f, 0f, typeof (BoxCollider)).GetComponent<BoxCollider> ().enabled = false;
		Host.Add ("LeftDoor", -0.69f, -0.55f);
		Host.Add ("RightDoor", 0.61f, -0.5f);
		string[] rooms = { "ReceptionImg", "LobbyImg", "FitnessImg", "WashRoomImg", "LaundryImg" };
		string[] messages = { "ReceptionScene", "LobbyScene", "FitnessScene", "BathRoomScene", "LaundryScene" };
		for (int i = 0; i < rooms.Length; i++) Button (Host.Add (rooms[i], -4f + 2f * i, 3f), scroll, messages[i], false);
		Button (Host.Add ("StartBtn", 0f, -4f), scroll, "StartBtn", true);
	}

	/// <summary>The sounds random1 to random14 that the scripts pick from.</summary>
	public static void Randoms () {
		for (int i = 1; i <= 14; i++) Host.Add ("random" + i, 20f, 20f + 2f * i, typeof (AudioSource));
	}

	/// <summary>A tk2dButton on the object, with a collider to press, sending the message to the target.</summary>
	public static GameObject Button (GameObject g, GameObject target, string message, bool enabled) {
		var button = g.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = enabled;
		if (g.GetComponent<BoxCollider> () == null) g.AddComponent<BoxCollider> ();
		return g;
	}

	public static void Tap (GameObject g) {
		Host.Press (g);
		Host.Release ();
	}
}

/*
 * Checks the path from splash to main menu to room selection. Each test loads one level, advances
 * time with Host.Run or by single frames, and asserts on positions, playing sounds, Host.log and
 * the level that is loaded or asked for. The tests take turns in one world, so the constructor
 * runs before each test, resets the world and registers the levels.
 */
using UnityEngine;
using Xunit;

// The engine stand-in is one world: the tests take turns in it.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests {

	/// <summary>
	/// xUnit builds a new instance for every test, so this reset and level registration run before
	/// each test, not once for the class.
	/// </summary>
	public MenuTests () {
		Host.Reset ();
		Program.AddLevels ();
	}

	static Vector3 At (string name) { return GameObject.Find (name).transform.position; }

	[Fact]
	public void SplashResetsTheLevelsAtOnceAndLoadsTheMenuAfterThreeSeconds () {
		// Both flags are set to 1 first. When they read 0 one frame after Splash loads, that shows
		// Splash cleared them, not that they were never set.
		PlayerPrefs.SetInt ("Level2", 1);
		PlayerPrefs.SetInt ("Level3", 1);
		Host.LoadLevel ("Splash");
		Host.Frames (1);
		Assert.Equal (0, PlayerPrefs.GetInt ("Level2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Level3"));
		// A run of 2.9 s and then 0.2 s brackets the three-second delay: at 2.9 s Splash is still
		// loaded, and by 3.1 s MainMenu is.
		Host.Run (2.9f);
		Assert.Equal ("Splash", Application.loadedLevelName);
		Host.Run (0.2f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuBringsInItsObjectsAndPlayAsksForTheAdAndTheRoomSelection () {
		Host.LoadLevel ("MainMenu");
		Host.Run (1f);
		Assert.True (GameObject.Find ("bgsound").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (-0.019f, At ("name").x, 3);
		Assert.Equal (1.17f, At ("name").y, 3);
		Assert.Equal (new Vector3 (3.63f, -0.44f, 0f), At ("CharGirl"));
		Assert.NotNull (GameObject.Find ("name").GetComponent<rightarrow> ());
		// The play button is checked only after one more second, by which time it sits at (0,
		// -1.5, 0) with its niddle script.
		Host.Run (1f);
		Assert.Equal (new Vector3 (0f, -1.5f, 0f), At ("play"));
		Assert.NotNull (GameObject.Find ("play").GetComponent<niddle> ());
		Program.Tap (GameObject.Find ("play"));
		Host.Frames (1);
		// One tap must both log a request for an interstitial ad and load ScrollingBg within a
		// single frame.
		Assert.Contains ("ad asked for: AdMob interstitial", Host.log);
		Assert.Equal ("ScrollingBg", Application.loadedLevelName);
	}

	[Fact]
	public void MusicKeepsOneCopyThatIsNotRestartedWhenTheMenuLoadsAgain () {
		Host.LoadLevel ("MainMenu");
		Host.Run (1f);
		var music = GameObject.Find ("bgsound");
		// Leaving for ScrollingBg and coming back checks two things: bgsound outlives level
		// changes, and loading the menu again adds no second copy.
		Application.LoadLevel ("ScrollingBg");
		Host.Run (1f);
		Assert.Same (music, GameObject.Find ("bgsound"));
		Application.LoadLevel ("MainMenu");
		Host.Run (1f);
		Assert.Same (music, GameObject.Find ("bgsound"));
		Assert.Single (Host.objects.FindAll (g => g.name == "bgsound"));
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
		// After three one-second runs, a clip time above 2.9 shows it kept playing from the first
		// load and was not restarted at zero.
		Assert.True (music.GetComponent<AudioSource> ().time > 2.9f);
	}

	[Fact]
	public void RoomSelectionScrollsThenEnablesTheRoomsThatLoadTheirLevels () {
		Host.LoadLevel ("ScrollingBg");
		// At 2 s Content has not moved. Between 6.9 s and 7.1 s it reaches y 32 and the scroll
		// area's collider switches on.
		Host.Run (2f);
		Assert.Equal (0f, At ("Content").y);
		Host.Run (4.9f);
		Assert.False (GameObject.Find ("ScrollableArea_Vertical").GetComponent<BoxCollider> ().enabled);
		// The left door's position is saved just before the scroll ends, to show the doors are
		// still moving after it.
		var door = At ("LeftDoor");
		Host.Run (0.2f);
		Assert.Equal (32f, At ("Content").y);
		Assert.True (GameObject.Find ("ScrollableArea_Vertical").GetComponent<BoxCollider> ().enabled);
		Assert.NotEqual (door, At ("LeftDoor"));
		// The two arrays pair up by index: tapping rooms[i] must ask for levels[i].
		string[] rooms = { "ReceptionImg", "LobbyImg", "FitnessImg", "WashRoomImg", "LaundryImg" };
		string[] levels = { "Reception", "LobbyScene", "GymScene", "BathroomScene", "LaundryScene" };
		for (int i = 0; i < rooms.Length; i++) {
			Program.Tap (GameObject.Find (rooms[i]));
			Assert.Equal (levels[i], Host.levelAskedFor);
		}
	}

	[Fact]
	public void DoorsOpenAndCloseInALoop () {
		Host.LoadLevel ("ScrollingBg");
		// At 2.6 s the left door is at x -2 and the right door at 1.86. The left door is at -0.69
		// after 2.5 s more, and back at -2 after another 2.5 s.
		Host.Run (2.6f);
		Assert.Equal (-2f, At ("LeftDoor").x, 3);
		Assert.Equal (1.86f, At ("RightDoor").x, 3);
		Host.Run (2.5f);
		Assert.Equal (-0.69f, At ("LeftDoor").x, 3);
		Host.Run (2.5f);
		Assert.Equal (-2f, At ("LeftDoor").x, 3);
	}

	[Fact]
	public void RoomButtonRefusesAPressBeforeTheScrollHasEndedAndStartBtnEnablesAtOnce () {
		Host.LoadLevel ("ScrollingBg");
		// At 3 s the scroll is still running, so tapping LobbyImg leaves the asked-for level at
		// ScrollingBg.
		Host.Run (3f);
		Program.Tap (GameObject.Find ("LobbyImg"));
		Host.Frames (1);
		Assert.Equal ("ScrollingBg", Host.levelAskedFor);
		// Tapping StartBtn makes the room buttons respond at once. One second later Content is at
		// 25.3, short of the 32 it reaches when left to scroll.
		Program.Tap (GameObject.Find ("StartBtn"));
		Host.Run (1f);
		Assert.Equal (25.3f, At ("Content").y, 3);
		Program.Tap (GameObject.Find ("LobbyImg"));
		Assert.Equal ("LobbyScene", Host.levelAskedFor);
	}
}

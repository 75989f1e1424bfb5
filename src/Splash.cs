/*
 * Sets the stored level flags to 0 and loads MainMenu three seconds after start.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Invoke ("LoadLevel", 3f);
		PlayerPrefs.SetInt ("Level2", 0);
		PlayerPrefs.SetInt ("Level3", 0);
		PlayerPrefs.SetInt ("Level3", 0);
	}

	void LoadLevel()
	{
		Application.LoadLevel ("MainMenu");
	}

}

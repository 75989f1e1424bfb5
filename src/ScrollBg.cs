/*
 * Animates the level-select screen. On start it plays a random clip, scrolls Content to local y 32
 * over five seconds after a two-second delay, and starts the doors moving. DoorOpen and DoorClose
 * call each other through iTween oncomplete callbacks, so the doors cycle for as long as the scene
 * runs. EnableColliders fires when the scroll ends and turns on the scroll area and the five room
 * buttons. Each scene method loads its level by name.
 */
using UnityEngine;

public class ScrollBg : MonoBehaviour {

	MoveTo moveobj=new MoveTo();
	/// <summary>
	/// Starts true on every new instance, so the long intro scroll runs once per load of this
	/// component.
	/// </summary>
	bool FirstTym = true;

	// Use this for initialization
	void Start () {
		GameObject.Find ("random" + Random.Range(1,15)).GetComponent<AudioSource> ().Play ();
		LoadLevelFirstTym ();
		DoorOpen ();

	}
	void LoadLevelFirstTym ()
	{
		// Both ifs run in turn, and the first one clears FirstTym, so a first call prints both
		// messages.
		if (FirstTym) 
		{
			print("In true:"+FirstTym);
			// With islocal set, x and y are relative to Content's parent; EnableColliders runs on
			// this object after the 2 s delay plus the 5 s move, about 7 s after Start.
			iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("x", 0f, 
			                                                      "y", 32f,
			                                                      "Delay",2f,  
			                                                      "time", 5f,
			                                                      "islocal",true,
			                                                      "easetype", iTween.EaseType.linear,
			                                                      "oncomplete", "EnableColliders",
			                                                      "oncompletetarget", gameObject));
			FirstTym = false;
		}
		
		if (!FirstTym) 
		{
			print("In False:"+FirstTym);  	                                                      
		}
	}
	/// <summary>
	/// Each object is found by name; GameObject.Find skips inactive objects, so each must be active
	/// when the scroll ends or that line throws.
	/// </summary>
	void EnableColliders()
	{	
		GameObject.Find ("ScrollableArea_Vertical").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("ReceptionImg").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("LobbyImg").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("FitnessImg").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("WashRoomImg").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("LaundryImg").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Moves Content to y 25.3 in one second and enables the room buttons at once, without waiting
	/// for the move and without touching the scroll area collider.
	/// </summary>
	void StartBtn()
	{
			iTween.MoveTo(GameObject.Find("Content"), iTween.Hash("x", 0f, 
		                                                      "y", 25.3f,
		                                                      "Delay",0f,
		                                                      "time", 1f,
		                                                      "islocal",true,
		                                                      "easetype", iTween.EaseType.linear,
		                                                      "oncomplete", "",
		                                                      "oncompletetarget", gameObject));

		GameObject.Find("ReceptionImg").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("LobbyImg").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("FitnessImg").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("WashRoomImg").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("LaundryImg").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Both doors start after a 1 s delay and move for 1.5 s; only the right door's tween names
	/// DoorClose, so a single callback starts the next phase.
	/// </summary>
	void DoorOpen()
	{
		iTween.MoveTo(GameObject.Find("LeftDoor"), iTween.Hash("x", -2f, 
		                                                      "y", -0.55f,
		                                          			  "Delay",1f, 
		                                                      "time", 1.5f,
		                                                      "islocal",true,
		                                                      "easetype", iTween.EaseType.linear,
		                                                      "oncomplete", "",
		                                                      "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("RightDoor"), iTween.Hash("x", 1.86f, 
		                                                        "y", -0.56f,
		                                              			"Delay",1f, 
		                                                        "time", 1.5f,
		                                                        "islocal",true,
		                                                        "easetype", iTween.EaseType.linear,
		                                                        "oncomplete", "DoorClose",
		                                                        "oncompletetarget", gameObject));

	}

	/// <summary>
	/// Mirrors DoorOpen with the closed positions; its right-door callback starts DoorOpen again,
	/// giving a cycle of 2.5 s opening and 2.5 s closing.
	/// </summary>
	void DoorClose()
	{
		iTween.MoveTo(GameObject.Find("LeftDoor"), iTween.Hash("x", -0.69f, 
		                                                       "y", -0.55f,
		                                              			"Delay",1f, 
		                                                       "time", 1.5f,
		                                                       "islocal",true,
		                                                       "easetype", iTween.EaseType.linear,
		                                                       "oncomplete", "",
		                                                       "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("RightDoor"), iTween.Hash("x", 0.61f, 
		                                                        "y", -0.5f,
		                                              			"Delay",1f, 
		                                                        "time", 1.5f,
		                                                        "islocal",true,
		                                                        "easetype", iTween.EaseType.linear,
		                                                        "oncomplete", "DoorOpen",
		                                                        "oncompletetarget", gameObject));
	}
		/// <summary>
		/// Each scene method loads a level by its build name; for fitness and bath room, the method
		/// name and the scene name differ.
		/// </summary>
		void ReceptionScene()
		{
				Application.LoadLevel("Reception");
		}

		void LobbyScene()
		{		
			Application.LoadLevel("LobbyScene");
		}
	
		void FitnessScene()
		{
			Application.LoadLevel("GymScene");
		}
		void BathRoomScene()
        {
			Application.LoadLevel("BathroomScene");
		}
	
		void LaundryScene()
		{
			Application.LoadLevel("LaundryScene");
		}
	/// <summary>
	/// Works as in ReceptionCleaning: the next button slides in, and nexteffect adds rightarrow to
	/// it when it lands.
	/// </summary>
	public void endscene()
	{	
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f,
		                                                   "y", -1.14f,
		                                                   "time", 1f,
		                                                   "easetype", iTween.EaseType.easeOutBounce,
		                                                   "oncomplete", "nexteffect",
		                                                   "oncompletetarget", gameObject));
		for(int i = 1; i <= 2; i++)
		{
			GameObject.Find("subpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		
	}
	
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<rightarrow>();
	}
	void next()
		{
		}
	// Update is called once per frame
	void Update () {
	}
}

/*
 * Runs a level-select screen. Selection keeps one of four activity objects active, chosen by
 * number, and shrinks the LevelSelection panel away. The LoadSelectionForLevel methods grow the
 * panel back and enable one named button each, except Level5, which only shows the home button.
 * ShowAdHere and next both load the ScrollingBg scene.
 */
using UnityEngine;

public class GymScene : MonoBehaviour {

	public GameObject Runing;
	public GameObject Hand;
	public GameObject Leg;
	public GameObject Balling;
	public GameObject LevelSelection;
	public GameObject homeBtn;
	/// <summary>
	/// Set only by the first GymScene whose Start runs, and null before that; later instances leave
	/// it unchanged.
	/// </summary>
	public static GymScene Instance;
	void Start () {
		if(Instance == null)
		{
			Instance = this;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Numbers outside 1–4 change nothing. For example, num 3 leaves only Leg active and tweens
	/// LevelSelection to scale 0 over 0.5 s.
	/// </summary>
	void Selection(int num)
	{
		if(num == 1)
		{
			Runing.SetActive(true);
			Hand.SetActive(false);
			Leg.SetActive(false);
			Balling.SetActive(false);
			iTween.ScaleTo (LevelSelection, iTween.Hash ("x", 0.0f, "y",0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		}
		if(num == 2)
		{
			Hand.SetActive(true);
			Runing.SetActive(false);
			Leg.SetActive(false);
			Balling.SetActive(false);
			iTween.ScaleTo (LevelSelection, iTween.Hash ("x", 0.0f, "y",0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		}
		if(num == 3)
		{
			Leg.SetActive(true);
			Hand.SetActive(false);
			Runing.SetActive(false);
			Balling.SetActive(false);
			iTween.ScaleTo (LevelSelection, iTween.Hash ("x", 0.0f, "y",0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		}
		if(num == 4)
		{
			Leg.SetActive(false);
			Hand.SetActive(false);
			Runing.SetActive(false);
			Balling.SetActive(true);
			iTween.ScaleTo (LevelSelection, iTween.Hash ("x", 0.0f, "y",0.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		}
	}

	/// <summary>
	/// Grows LevelSelection back to scale 1 over 0.5 s, then enables the tk2dButton on the object
	/// named "Btn2"; GameObject.Find only returns active objects, and GetComponent fails if none
	/// matches.
	/// </summary>
	public void LoadSelectionForLevel2()
	{
		iTween.ScaleTo (LevelSelection, iTween.Hash ("x", 1f, "y",1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		GameObject.Find ("Btn2").GetComponent<tk2dButton> ().enabled = true;
	}

	public void LoadSelectionForLevel3()
	{
		iTween.ScaleTo (LevelSelection, iTween.Hash ("x", 1f, "y",1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		GameObject.Find ("Btn3").GetComponent<tk2dButton> ().enabled = true;
	}

	public void LoadSelectionForLevel4()
	{
		iTween.ScaleTo (LevelSelection, iTween.Hash ("x", 1f, "y",1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		GameObject.Find ("Btn4").GetComponent<tk2dButton> ().enabled = true;
	}

	public void LoadSelectionForLevel5()
	{
		homeBtn.SetActive (true);
	}

	/// <summary>
	/// The scene load starts straight after the ad call; this method does not wait for the ad to
	/// finish.
	/// </summary>
	public void ShowAdHere()
	{
		print ("AD CALL HERERERE");
		AdsManager.Instance.Show_Unity_Skippable ();
		Application.LoadLevel ("ScrollingBg");
	}


	/// <summary>
	/// Same scene load as ShowAdHere, but with no ad.
	/// </summary>
	void next()
	{
		Application.LoadLevel ("ScrollingBg");

	}

}

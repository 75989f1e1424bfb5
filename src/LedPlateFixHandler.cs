/*
 * Fits the LED fixture parts by name. SampleRightPlate and SampleLeftPlate take RightPlate and
 * LeftPlate, and ScrewCap1 to ScrewCap4 take Screw1 to Screw4. On a match the dragged part loses
 * its dg component and turns transparent, the target turns opaque, and LobbyScene.LedItemsList is
 * called. CapRotation checks the same ScrewCapN names and spins each cap while Screwer stays in
 * its trigger.
 */
using UnityEngine;

public class LedPlateFixHandler : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Six independent checks; this object's name decides which part it accepts, so a part entering
	/// the wrong target is ignored.
	/// </summary>
	void OnTriggerEnter (Collider coll)
	{
		if (gameObject.name == "SampleRightPlate" && coll.gameObject.name == "RightPlate") {
			DisableObj1 ();
			LobbyScene.Instance.LedItemsList ();
		}
		if (gameObject.name == "SampleLeftPlate" && coll.gameObject.name == "LeftPlate") {
			DisableObj2 ();
			LobbyScene.Instance.LedItemsList ();
		}
		// Screws pair with caps by digit: Screw3 completes only on ScrewCap3, where DisableObj5
		// handles it.
		if (gameObject.name == "ScrewCap1" && coll.gameObject.name == "Screw1") {
			DisableObj3 ();
			LobbyScene.Instance.LedItemsList ();
		}
		if (gameObject.name == "ScrewCap2" && coll.gameObject.name == "Screw2") {
			DisableObj4 ();
			LobbyScene.Instance.LedItemsList ();
		}
		if (gameObject.name == "ScrewCap3" && coll.gameObject.name == "Screw3") {
			DisableObj5 ();
			LobbyScene.Instance.LedItemsList ();
		}
		if (gameObject.name == "ScrewCap4" && coll.gameObject.name == "Screw4") {
			DisableObj6 ();
			LobbyScene.Instance.LedItemsList ();
		}
	}
	void DisableObj1()
	{
		Destroy ( GameObject.Find ("RightPlate").GetComponent<dg>());
		GameObject.Find ("RightPlate").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// This object, SampleRightPlate, becomes visible in place of the hidden plate.
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj2()
	{
		Destroy ( GameObject.Find ("LeftPlate").GetComponent<dg>());
		GameObject.Find ("LeftPlate").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj3()
	{
		Destroy ( GameObject.Find ("Screw1").GetComponent<dg>());
		GameObject.Find ("Screw1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj4()
	{
		Destroy ( GameObject.Find ("Screw2").GetComponent<dg>());
		GameObject.Find ("Screw2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj5()
	{
		Destroy ( GameObject.Find ("Screw3").GetComponent<dg>());
		GameObject.Find ("Screw3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj6()
	{
		Destroy ( GameObject.Find ("Screw4").GetComponent<dg>());
		GameObject.Find ("Screw4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	// Update is called once per frame
	void Update () {
		
	}
}

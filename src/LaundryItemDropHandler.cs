/*
 * A SampleItemN object carrying this script waits for ItemN, with N from 1 to 10, to enter its
 * trigger. It then destroys ItemN's dg component, makes ItemN transparent, makes itself opaque and
 * calls LaundryScene.DropItemsList. Any other pairing of names is ignored. DropItemsList switches
 * on one BoxCollider at a time from its DropItems array and ends the scene once that array has
 * been walked through.
 */
using UnityEngine;

public class LaundryItemDropHandler : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Fires once on the frame the overlap begins, so one drop makes one call to DropItemsList.
	/// Adding an item needs a new block, a matching DisableObj method and one more DropItems entry,
	/// since that array's length decides when endscene runs.
	/// </summary>
	void OnTriggerEnter (Collider coll)
	{
		// Both names must match exactly, this object's and the one entering; Item1 entering
		// SampleItem2 does nothing.
		if (gameObject.name == "SampleItem1" && coll.gameObject.name == "Item1") {
			DisableObj1 ();
			LaundryScene.Instance.DropItemsList ();
		}
		if (gameObject.name == "SampleItem2" && coll.gameObject.name == "Item2") {
			DisableObj2 ();
			LaundryScene.Instance.DropItemsList ();
		}
		if (gameObject.name == "SampleItem3" && coll.gameObject.name == "Item3") {
			DisableObj3 ();
			LaundryScene.Instance.DropItemsList ();
		}
		if (gameObject.name == "SampleItem4" && coll.gameObject.name == "Item4") {
			DisableObj4 ();
			LaundryScene.Instance.DropItemsList ();
		}
		if (gameObject.name == "SampleItem5" && coll.gameObject.name == "Item5") {
			DisableObj5 ();
			LaundryScene.Instance.DropItemsList ();
		}
		if (gameObject.name == "SampleItem6" && coll.gameObject.name == "Item6") {
			DisableObj6 ();
			LaundryScene.Instance.DropItemsList ();
		}
		if (gameObject.name == "SampleItem7" && coll.gameObject.name == "Item7") {
			DisableObj7 ();
			LaundryScene.Instance.DropItemsList ();
		}
		if (gameObject.name == "SampleItem8" && coll.gameObject.name == "Item8") {
			DisableObj8 ();
			LaundryScene.Instance.DropItemsList ();
		}
		if (gameObject.name == "SampleItem9" && coll.gameObject.name == "Item9") {
			DisableObj9 ();
			LaundryScene.Instance.DropItemsList ();
		}
		if (gameObject.name == "SampleItem10" && coll.gameObject.name == "Item10") {
			DisableObj10 ();
			LaundryScene.Instance.DropItemsList ();
		}
	}
	/// <summary>
	/// Item1 is looked up by name at call time; if no active object has that name, GameObject.Find
	/// returns null and the GetComponent call throws.
	/// </summary>
	void DisableObj1()
	{
		Destroy ( GameObject.Find ("Item1").GetComponent<dg>());
		// Alpha 0 hides Item1 but leaves the object, its collider and its position in place; only
		// its dg component is removed.
		GameObject.Find ("Item1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// This object, here SampleItem1, gets full alpha, so it appears in the slot.
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj2()
	{
		Destroy ( GameObject.Find ("Item2").GetComponent<dg>());
		GameObject.Find ("Item2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj3()
	{
		Destroy ( GameObject.Find ("Item3").GetComponent<dg>());
		GameObject.Find ("Item3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj4()
	{
		Destroy ( GameObject.Find ("Item4").GetComponent<dg>());
		GameObject.Find ("Item4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj5()
	{
		Destroy ( GameObject.Find ("Item5").GetComponent<dg>());
		GameObject.Find ("Item5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj6()
	{
		Destroy ( GameObject.Find ("Item6").GetComponent<dg>());
		GameObject.Find ("Item6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj7()
	{
		Destroy ( GameObject.Find ("Item7").GetComponent<dg>());
		GameObject.Find ("Item7").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj8()
	{
		Destroy ( GameObject.Find ("Item8").GetComponent<dg>());
		GameObject.Find ("Item8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj9()
	{
		Destroy ( GameObject.Find ("Item9").GetComponent<dg>());
		GameObject.Find ("Item9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj10()
	{
		Destroy ( GameObject.Find ("Item10").GetComponent<dg>());
		GameObject.Find ("Item10").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	// Update is called once per frame
	void Update () {
		
	}
}

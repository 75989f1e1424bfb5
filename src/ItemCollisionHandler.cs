/*
 * Slot objects named SampleItem1 to SampleItem8 watch their trigger for the Item object with the
 * same number. On a match, the item's dg component is destroyed, the item is hidden, and the slot
 * is shown. ReceptionScene then moves one step through its arrange list. Matching relies only on
 * object names, so renaming either side in the scene stops that pair from matching.
 */
using UnityEngine;

public class ItemCollisionHandler : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// The checks are independent, but this object's name is fixed, so at most one branch can match
	/// for a given entering collider.
	/// </summary>
	void OnTriggerEnter(Collider coll)
	{
		if(this.gameObject.name == "SampleItem1" && coll.gameObject.name == "Item1")
		{ 
			DisableObj1();
			// ReceptionScene.Instance is set in ReceptionScene.Start, so it must have run before
			// any item lands here.
			ReceptionScene.Instance.ArrangeItemsList();
		}
		
		if(this.gameObject.name == "SampleItem2" && coll.gameObject.name == "Item2")
		{ 
			DisableObj2();
			ReceptionScene.Instance.ArrangeItemsList();
		}
		
		if(this.gameObject.name == "SampleItem3" && coll.gameObject.name == "Item3")
		{ 
			DisableObj3();
			ReceptionScene.Instance.ArrangeItemsList();
		}
		if(this.gameObject.name == "SampleItem4" && coll.gameObject.name == "Item4")
		{ 
			DisableObj4();
			ReceptionScene.Instance.ArrangeItemsList();
		}
		
		if(this.gameObject.name == "SampleItem5" && coll.gameObject.name == "Item5")
		{ 
			DisableObj5();
			ReceptionScene.Instance.ArrangeItemsList();
		}
		
		if(this.gameObject.name == "SampleItem6" && coll.gameObject.name == "Item6")
		{ 
			DisableObj6();
			ReceptionScene.Instance.ArrangeItemsList();
		}
		
		if(this.gameObject.name == "SampleItem7" && coll.gameObject.name == "Item7")
		{ 
			DisableObj7();
			ReceptionScene.Instance.ArrangeItemsList();
		}
		
		if(this.gameObject.name == "SampleItem8" && coll.gameObject.name == "Item8")
		{ 
			DisableObj8();
			ReceptionScene.Instance.ArrangeItemsList();
		}
		
	}
	
	/// <summary>
	/// Removing dg locks the placed item, hiding it at alpha 0 and showing the slot at full
	/// alpha makes it look settled into place. Every DisableObj method has this shape.
	/// </summary>
	void DisableObj1()
	{
		// Each line looks up Item1 by name again; GameObject.Find skips inactive objects, so a
		// missing or inactive Item1 gives null and the call throws.
		Destroy(GameObject.Find ("Item1").GetComponent<dg>());
		GameObject.Find ("Item1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		// This GetComponent reads the slot's own sprite, not the item's.
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	void DisableObj2()
	{
		Destroy(GameObject.Find ("Item2").GetComponent<dg>());
		GameObject.Find ("Item2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	void DisableObj3()
	{
		Destroy(GameObject.Find ("Item3").GetComponent<dg>());
		GameObject.Find ("Item3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

	}
	void DisableObj4()
	{
		Destroy(GameObject.Find ("Item4").GetComponent<dg>());
		GameObject.Find ("Item4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	void DisableObj5()
	{
		Destroy(GameObject.Find ("Item5").GetComponent<dg>());
		GameObject.Find ("Item5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	void DisableObj6()
	{	
		Destroy(GameObject.Find ("Item6").GetComponent<dg>());
		GameObject.Find ("Item6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

	}
	void DisableObj7()
	{
		Destroy(GameObject.Find ("Item7").GetComponent<dg>());
		GameObject.Find ("Item7").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

	}
	void DisableObj8()
	{
		Destroy(GameObject.Find ("Item8").GetComponent<dg>());
		GameObject.Find ("Item8").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

	}
	// Update is called once per frame
	void Update () {
	
	}
}

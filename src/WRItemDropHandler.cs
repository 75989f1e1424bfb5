/*
 * Handles an item dropped onto its matching outline. When "Item5" enters "SampleItem5", or "Item6"
 * enters "SampleItem6", the item loses its dg component and turns fully transparent, while the
 * outline becomes fully opaque. WashRoomScene.ArrangeItemsList is then called.
 */
using UnityEngine;

public class WRItemDropHandler : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void OnTriggerEnter(Collider coll)
	{
		#region Mat
		if(gameObject.name == "SampleItem5" && coll.gameObject.name== "Item5")
		{
			DisableObj5();
			WashRoomScene.Instance.ArrangeItemsList();
		}
		if(gameObject.name == "SampleItem6" && coll.gameObject.name== "Item6")
		{
			DisableObj6();
			WashRoomScene.Instance.ArrangeItemsList();
		}
		#endregion	
		
	
	}
	
	void DisableObj5()
	{
		Destroy(GameObject.Find("Item5").GetComponent<dg>());
		// Alpha 0 hides the dragged item without destroying it. Alpha 1 on this outline shows the
		// placed item in its slot.
		GameObject.Find("Item5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	void DisableObj6()
	{
		Destroy(GameObject.Find("Item6").GetComponent<dg>());
		GameObject.Find("Item6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	
	// Update is called once per frame
	void Update ()
	{
	}
}

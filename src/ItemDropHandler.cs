/*
 * Pairs SampleItem5 with Item5 and SampleItem6 with Item6 by object name. On a match, Item5 or
 * Item6 loses its dg component and turns transparent, the sample turns opaque, and LobbyScene
 * moves its arrange list on.
 */
using UnityEngine;

public class ItemDropHandler : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter (Collider coll)
	{

		if (gameObject.name == "SampleItem5" && coll.gameObject.name == "Item5") {
			DisableObj5 ();
			LobbyScene.Instance.ArrangeItemsList ();
		}
		if (gameObject.name == "SampleItem6" && coll.gameObject.name == "Item6") {
			DisableObj6 ();
			LobbyScene.Instance.ArrangeItemsList ();
		}
	}
	void DisableObj5()
	{
		Destroy ( GameObject.Find ("Item5").GetComponent<dg>());
		GameObject.Find ("Item5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// Full alpha shows this sample sprite in place of the item that was just hidden.
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void DisableObj6()
	{
		Destroy ( GameObject.Find ("Item6").GetComponent<dg>());
		GameObject.Find ("Item6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	// Update is called once per frame
	void Update () {
		
	}
}

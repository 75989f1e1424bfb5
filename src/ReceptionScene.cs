/*
 * Runs the reception level as two index-driven sequences, Items followed by ArrangeItems. Each
 * step disables every collider in its array and enables only the current one, adding a
 * jellyeffect. When Items runs out, the bin lid and Item10 to Item15 slide to one point, and the
 * lid's completion starts ArrangeItemsList. When ArrangeItems runs out, the spray bottle appears.
 * Other scripts use the static Instance to advance the sequence and activate the tools in turn.
 */
using UnityEngine;

public class ReceptionScene : MonoBehaviour {

	public GameObject[] Items;
	public GameObject[] ArrangeItems;
	public GameObject homeBtn;
	public static ReceptionScene Instance;
	/// <summary>
	/// Both indexes start at -1, so the first call's increment selects element 0.
	/// </summary>
	int itemsIndex = -1;
	int ArrangeitemsIndex = -1;
	
	// Use this for initialization
	void Start () {
	
		// The first ReceptionScene to start claims Instance; any later one leaves the earlier
		// reference in place.
		if(Instance == null)
		{
			Instance = this;
		}

		GameObject.Find ("random" + Random.Range(1,15)).GetComponent<AudioSource> ().Play ();
		UpdateItemsList ();

	}
	
	public void UpdateItemsList()
	{	
		itemsIndex ++;
		// All colliders are cleared first, so only the current item, or none once the list is used
		// up, can respond.
		for(int i = 0 ; i < Items.Length; i++)
		{
			Items[i].GetComponent<BoxCollider>().enabled = false;
		}

		// Example with 3 items: calls 1 to 3 enable Items[0] to Items[2], and the fourth and every
		// later call takes the else branch and restarts the bin animation.
		if(itemsIndex < Items.Length)
		{
			GameObject.Find ("random" + Random.Range(1,15)).GetComponent<AudioSource> ().Play ();
			Items[itemsIndex].GetComponent<BoxCollider>().enabled = true;
			Items[itemsIndex].AddComponent<jellyeffect>();
		}else if(itemsIndex >= Items.Length)
		{	
			GameObject.Find ("random" + Random.Range(1,15)).GetComponent<AudioSource> ().Play ();
			// Only the lid's tween names a callback; the Item10 to Item15 tweens pass an empty
			// oncomplete, so ArrangeItemsList runs once per pass, after the lid's one-second move.
			iTween.MoveTo(GameObject.Find("PaperBinTop"), iTween.Hash("x", 5.83f,
			                                                          "y", -1.97f,
			                                                          "time", 1f,
			                                                          "easetype", iTween.EaseType.easeOutBack,
			                                                          "oncomplete", "ArrangeItemsList",
			                                                          "oncompletetarget", gameObject));
			for(int i = 10; i <= 15; i++)
			{
				iTween.MoveTo(GameObject.Find("Item"+i), iTween.Hash("x", 5.83f,
				                                                          "y", -1.97f,
				                                                          "time", 1f,
				                                                          "easetype", iTween.EaseType.easeOutBack,
				                                                          "oncomplete", "",
				                                                          "oncompletetarget", gameObject));
			}
		}
	}
	
	/// <summary>
	/// Works like UpdateItemsList: each call moves on one slot. ItemCollisionHandler calls it on
	/// every match, so extra calls past the end run SparyBottleActive again and add another
	/// jellyeffect and dg.
	/// </summary>
	public void ArrangeItemsList()
	{	
		ArrangeitemsIndex ++;
		for(int i = 0 ; i < ArrangeItems.Length; i++)
		{
			ArrangeItems[i].GetComponent<BoxCollider>().enabled = false;
		}
		
		if(ArrangeitemsIndex < ArrangeItems.Length)
		{	
			GameObject.Find ("random" + Random.Range(1,15)).GetComponent<AudioSource> ().Play ();
			ArrangeItems[ArrangeitemsIndex].GetComponent<BoxCollider>().enabled = true;
			ArrangeItems[ArrangeitemsIndex].AddComponent<jellyeffect>();

		}else if(ArrangeitemsIndex >= ArrangeItems.Length)
		{	
			GameObject.Find ("random" + Random.Range(1,15)).GetComponent<AudioSource> ().Play ();
			SparyBottleActive();
		}
	}
	/// <summary>
	/// Reached only from the exhausted branch of ArrangeItemsList; it makes the bottle fully opaque
	/// and adds jellyeffect and dg.
	/// </summary>
	void SparyBottleActive()
	{
		GameObject.Find ("Spraybottle").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		GameObject.Find ("Spraybottle").AddComponent<jellyeffect>();
		GameObject.Find ("Spraybottle").AddComponent<dg>();
	}

	void SprayActive()
	{	
		GameObject.Find ("SprayPartical").GetComponent<ParticleSystem>().Play();
	}

	public void SprayDisactive()
	{
		GameObject.Find ("SprayPartical").GetComponent<ParticleSystem>().Stop();
	}

	/// <summary>
	/// WallDusterActive and BroomActive follow this pattern too; ReceptionCleaning calls
	/// WallDusterActive and WallCleaning calls BroomActive, which chains the tools.
	/// </summary>
	public void ReceptionDusterActive()
	{
		GameObject.Find ("Dustr2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		GameObject.Find ("Dustr2").AddComponent<jellyeffect>();
		GameObject.Find ("Dustr2").AddComponent<dg>();
	}
	
	public void WallDusterActive()
	{
		GameObject.Find ("Dustr1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		GameObject.Find ("Dustr1").AddComponent<jellyeffect>();
		GameObject.Find ("Dustr1").AddComponent<dg>();
	}
	
	public void BroomActive()
	{
		GameObject.Find ("Broom").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		GameObject.Find ("Broom").AddComponent<jellyeffect>();
		GameObject.Find ("Broom").AddComponent<dg>();
	}

	public void endscene()
	{
		GameObject.Find ("newparend").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
		// homeBtn is an inspector reference, so it can be activated even while inactive, which
		// GameObject.Find could not locate.
		homeBtn.SetActive (true);
	}
	
	public void ShowAdHere()
	{
		// Relies on Loadingpanal.Instance having been set before this is called.
		Loadingpanal.Instance.EnableLoading ();
		print ("AD CALL HERERERE");
	}

	public void GoToNextLevel()
	{	
		Application.LoadLevel ("ScrollingBg");
	}
	
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<rightarrow>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Uses the same fade-and-hand-on scheme as ReceptionCleaning, driven by Dustr1 over spots Item21,
 * Item22 and Item24, at 0.01 alpha per step. Clearing Item22 hides Ind3 and shows Ind4. Clearing
 * Item24 hides Ind4, retires the duster, and activates the broom through ReceptionScene.
 */
using UnityEngine;

public class WallCleaning : MonoBehaviour {
	
	MoveTo moveobj=new MoveTo();

	// Use this for initialization
	void Start () {
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if(this.gameObject.name == "Item21")
		{
			GameObject.Find ("random" + Random.Range(1,15)).GetComponent<AudioSource> ().Play ();
		}
	}
	
	/// <summary>
	/// At 0.01 per step and the default 0.02 s fixed step, a spot needs about 100 steps, roughly
	/// two seconds of contact, five times longer than a reception spot.
	/// </summary>
	void OnTriggerStay(Collider coll)
	{	
		if(this.gameObject.name == "Item21" && coll.gameObject.name == "Dustr1")
		{ 
			// This check passes for any normal alpha, so every stay step subtracts.
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
			{
				gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			}
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 0f)
			{
				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("Item22").GetComponent<BoxCollider>().enabled = true;
			}
		}
		if(this.gameObject.name == "Item22" && coll.gameObject.name == "Dustr1")
		{ 
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
			{
				gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			}
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 0f)
			{
				gameObject.GetComponent<BoxCollider>().enabled = false;
				// The chain goes from Item22 straight to Item24, skipping Item23.
				GameObject.Find ("Item24").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("Ind3").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("Ind4").GetComponent<MeshRenderer>().enabled = true;
			}
		}
		if(this.gameObject.name == "Item24" && coll.gameObject.name == "Dustr1")
		{ 
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
			{
				gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			}
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 0f)
			{
				GameObject.Find("Ind4").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("Dustr1").GetComponent<MeshRenderer>().enabled = false;
				gameObject.GetComponent<BoxCollider>().enabled = false;
				// With its collider removed, Dustr1 produces no more trigger stays, so no spot can
				// fade after this.
				Destroy(GameObject.Find("Dustr1").GetComponent<dg>());
				Destroy(GameObject.Find("Dustr1").GetComponent<BoxCollider>());
				ReceptionScene.Instance.BroomActive();
			}
		}
	}
	
	/// <summary>
	/// iTween calls nexteffect by name on this object when the slide ends, so it must keep its name
	/// for rightarrow to be added.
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

/*
 * Drives the desk-dusting task. Spots Item19, Item18, Item17, Item16 and Item9 each lose 0.05
 * alpha on every physics step that Dustr2 stays in their trigger. When a spot reaches zero, its
 * collider turns off and the next spot's collider turns on. Item20 is set to 0.7 when Item19
 * clears, to 0.5 while Item17 is dusted, and to 0.3 when Item16 clears. Clearing Item9 retires
 * Dustr2 and asks ReceptionScene to activate the wall duster.
 */
using UnityEngine;

public class ReceptionCleaning : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Random.Range with ints excludes the upper bound, so this plays one of "random1" to
		// "random14".
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if(this.gameObject.name == "Item19")
		{
			GameObject.Find ("random" + Random.Range(1,15)).GetComponent<AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// OnTriggerStay fires once per physics step, so at the default 0.02 s fixed step a spot at
	/// alpha 1 clears after about 20 steps, roughly 0.4 s of contact.
	/// </summary>
	void OnTriggerStay(Collider coll)
	{	
		if(this.gameObject.name == "Item19" && coll.gameObject.name == "Dustr2")
		{ 
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
			{
				gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, gameObject.GetComponent<tk2dSprite>().color.a-0.05f);
			}
				
			// Disabling this collider stops further stays here, and enabling Item18 hands the
			// duster on; the order 19, 18, 17, 16, 9 comes only from these names.
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 0f)
			{
				GameObject.Find("Item20").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("Item18").GetComponent<BoxCollider>().enabled = true;
			}
		}

		if(this.gameObject.name == "Item18" && coll.gameObject.name == "Dustr2")
		{ 
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
			{
				gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, gameObject.GetComponent<tk2dSprite>().color.a-0.05f);
			}
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 0f)
			{
				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("Item17").GetComponent<BoxCollider>().enabled = true;
			}
		}
		if(this.gameObject.name == "Item17" && coll.gameObject.name == "Dustr2")
		{ 
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
			{
				// Unlike the other spots, Item20 is set on every step of contact here, not only
				// when the spot clears.
				GameObject.Find("Item20").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.5f);
				gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, gameObject.GetComponent<tk2dSprite>().color.a-0.05f);
			}
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 0f)
			{
				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("Item16").GetComponent<BoxCollider>().enabled = true;
			}
		}
		if(this.gameObject.name == "Item16" && coll.gameObject.name == "Dustr2")
		{ 
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
			{
				gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, gameObject.GetComponent<tk2dSprite>().color.a-0.05f);
			}
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 0f)
			{
				GameObject.Find("Item20").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.3f);
				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("Item9").GetComponent<BoxCollider>().enabled = true;
			}
		}
		if(this.gameObject.name == "Item9" && coll.gameObject.name == "Dustr2")
		{ 
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
			{
				gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, gameObject.GetComponent<tk2dSprite>().color.a-0.05f);
			}
			if(gameObject.GetComponent<tk2dSprite>().color.a <= 0f)
			{
				GameObject.Find("Item20").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("Ind2").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("Dustr2").GetComponent<MeshRenderer>().enabled = false;
				gameObject.GetComponent<BoxCollider>().enabled = false;
				// With its collider removed, Dustr2 no longer produces trigger stays, so no spot
				// can fade after this.
				Destroy(GameObject.Find("Dustr2").GetComponent<dg>());
				Destroy(GameObject.Find("Dustr2").GetComponent<BoxCollider>());
				ReceptionScene.Instance.WallDusterActive();
			}
		}
	}

	public void endscene()
	{	
		// iTween calls nexteffect by name on this object when the one-second slide ends, so that
		// method must keep its name here.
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

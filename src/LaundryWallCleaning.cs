/*
 * Wipes a stain. While Dustr2 stays inside Item19's trigger, Item19 fades out. Once it has faded,
 * the dusting tool is shut down and WashRoomScene moves on to its vacuum step.
 */
using UnityEngine;

public class LaundryWallCleaning : MonoBehaviour {
	MoveTo moveobj=new MoveTo();
	// Use this for initialization
	void Start () {
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
	}
	void OnTriggerStay(Collider coll)
	{
		if(gameObject.name == "Item19" && coll.gameObject.name == "Dustr2")
		{
			if(gameObject.GetComponent<tk2dSprite>().color.a<=1)
			{
				// OnTriggerStay runs once per physics step, so taking 0.01 per step brings alpha
				// from 1 to 0 in about 100 steps; RGB is reset to white each time.
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a- 0.010f);
			}
			if(gameObject.GetComponent<tk2dSprite>().color.a<=0)
			{
				GameObject.Find("Ind6").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find ("Dustr2").GetComponent<MeshRenderer>().enabled = false;
				// Disabling this collider ends the overlap, so this finishing block runs only
				// once.
				gameObject.GetComponent<BoxCollider>().enabled =false;
				coll.gameObject.GetComponent<AudioSource>().Stop();
				Destroy(GameObject.Find ("Dustr2").GetComponent<dg>());
				Destroy(GameObject.Find ("Dustr2").GetComponent<BoxCollider>());
				WashRoomScene.Instance.VaccumActive();

			}
		}
	}

	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f, "y", -1.14f, "time", 1.0f, "easetype",  iTween.EaseType.easeOutBounce,"oncomplete","nexteffect", "oncompletetarget", gameObject));

		for(int i=1;i<=2;i++)
		{
			GameObject.Find("subpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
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

/*
 * Runs the same fade chain for floor spots Item12 to Item15, driven by the object named Vaccum. A
 * spot loses 0.01 alpha for each physics step of overlap. At zero it disables its own collider and
 * enables the next spot's collider. Item13 also hides the Ind2 indicator. Item15 hides the vacuum
 * and Ind5, stops the vacuum's sound, removes its dg and BoxCollider, and calls
 * WashRoomScene.Instance.MatBrushActive.
 */
using UnityEngine;


public class LFloorCleaning : MonoBehaviour {


	MoveTo moveobj=new MoveTo();

	// Use this for initialization
	void Start () {
		
		// Plays one of random1 to random14; the int upper bound is exclusive.
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if(this.gameObject.name=="Item12")
		{
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
	}

	void OnTriggerStay (Collider coll)
	{
		
		if(this.gameObject.name=="Item12" && coll.gameObject.name=="Vaccum")
		{	
			// At 0.01 per step, a spot that starts fully opaque needs about 100 physics steps of
			// contact.
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				// Also forces RGB to white and keeps only the new alpha.
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Item13").GetComponent<BoxCollider>().enabled=true;
			}
		}
		
		if(this.gameObject.name=="Item13" && coll.gameObject.name=="Vaccum")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				// Here only Ind2 is turned off; no new indicator is switched on.
				GameObject.Find("Ind2").GetComponent<MeshRenderer>().enabled=false;

				GameObject.Find("Item14").GetComponent<BoxCollider>().enabled=true;
			}
		}
		
		if(this.gameObject.name=="Item14" && coll.gameObject.name=="Vaccum")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Item15").GetComponent<BoxCollider>().enabled=true;
			}
		}
		
		if(this.gameObject.name=="Item15" && coll.gameObject.name=="Vaccum")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.GetComponent<tk2dSprite>().color.a-0.01f);
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{

				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Vaccum").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Ind5").GetComponent<MeshRenderer>().enabled=false;
				// coll is the vacuum in this branch, so the vacuum's AudioSource is the one
				// stopped.
				coll.gameObject.GetComponent<AudioSource>().Stop();

				Destroy(GameObject.Find("Vaccum").GetComponent<dg>());
				Destroy(GameObject.Find("Vaccum").GetComponent<BoxCollider>());

				WashRoomScene.Instance.MatBrushActive();
			}
		}
	}
	


	public void endscene()
	{
		
		//moving next button
		
		
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1f,"easetype", iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
		
		// The loop bound is inclusive, so this plays subpar1 and subpar2.
		for(int a=1;a<=2;a++)
		{
			GameObject.Find("subpar"+a).GetComponent<ParticleSystem>().Play();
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

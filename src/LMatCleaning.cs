/*
 * Runs a two-spot fade chain, Item16 then Item17, cleaned by the object named MatBrush. Item16
 * moves the indicator from Ind7 to Ind8 and enables Item17's collider. Item17 hides Ind8 and the
 * brush, removes the brush's dg and BoxCollider, and calls WashRoomScene.Instance.WaiperActive.
 */
using UnityEngine;

public class LMatCleaning : MonoBehaviour {
	
	
	MoveTo moveobj=new MoveTo();

	// Use this for initialization
	void Start () {
		
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if(this.gameObject.name=="Item16")
		{
			// GameObject.Find returns null when no active object has the built name, and the
			// chained GetComponent would then throw.
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
	}
	
	void OnTriggerStay (Collider coll)
	{
		
		if(this.gameObject.name=="Item16" && coll.gameObject.name=="MatBrush")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			// This is checked after the decrement, so the hand-off can happen in the same call
			// that brings alpha to zero or below.
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Ind8").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("Ind7").GetComponent<MeshRenderer>().enabled=false;
				
				GameObject.Find("Item17").GetComponent<BoxCollider>().enabled=true;
			}
		}
		

		
		if(this.gameObject.name=="Item17" && coll.gameObject.name=="MatBrush")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				// Turning off this collider ends trigger calls for Item17, so WaiperActive below
				// is reached once.
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Ind8").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("MatBrush").GetComponent<MeshRenderer>().enabled=false;

				Destroy(GameObject.Find("MatBrush").GetComponent<dg>());
				Destroy(GameObject.Find("MatBrush").GetComponent<BoxCollider>());

				WashRoomScene.Instance.WaiperActive();
			}
		}
		
	}
	
	public void endscene()
	{
		
		//moving next button
		
		
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1f,"easetype", iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
		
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

/*
 * Runs a chain of dirt spots, Item7 through Item11, that fade while the object named Dustr1 rubs
 * them. Every spot carries this same script and picks its branch in OnTriggerStay by its own name.
 * When a spot's alpha reaches zero, it switches off its own collider and enables the next spot's
 * collider. Item10 also moves the indicator from Ind2 to Ind3. Item11 hides the duster, strips it
 * and calls WashRoomScene.Instance.WallNet.
 */
using UnityEngine;

public class LCleaning : MonoBehaviour {


	MoveTo moveobj=new MoveTo();

	// Use this for initialization
	void Start () {
	

		// Picks random1 to random14, since the upper bound of the int Random.Range is exclusive.
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if(this.gameObject.name=="Item7")
		{
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}

	}
	/// <summary>
	/// Runs once per physics step while the duster overlaps. From alpha 1, a spot needs about 100
	/// steps to fade out, and float rounding of the repeated 0.01 may add one more.
	/// </summary>
	void OnTriggerStay (Collider coll)
	{

		if(this.gameObject.name=="Item7" && coll.gameObject.name=="Dustr1")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				// Writes RGB back as white on every step and keeps only the lowered alpha, so any
				// tint on the sprite is lost.
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				// A disabled collider gets no further trigger calls, so this hand-off does not
				// repeat for this spot.
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Item8").GetComponent<BoxCollider>().enabled=true;
			}
		}

		if(this.gameObject.name=="Item8" && coll.gameObject.name=="Dustr1")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Item9").GetComponent<BoxCollider>().enabled=true;
			}
		}

		if(this.gameObject.name=="Item9" && coll.gameObject.name=="Dustr1")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Item10").GetComponent<BoxCollider>().enabled=true;
			}
		}

		if(this.gameObject.name=="Item10" && coll.gameObject.name=="Dustr1")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				GameObject.Find("Ind2").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Ind3").GetComponent<MeshRenderer>().enabled=true;

				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Item11").GetComponent<BoxCollider>().enabled=true;
			}
		}

		if(this.gameObject.name=="Item11" && coll.gameObject.name=="Dustr1")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.GetComponent<tk2dSprite>().color.a-0.01f);
				
				
				
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				this.GetComponent<BoxCollider>().enabled=false;

				GameObject.Find("Ind3").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Dustr1").GetComponent<MeshRenderer>().enabled=false;
				// coll is Dustr1 here, because the branch only runs for that name, so this stops
				// the duster's own sound.
				coll.gameObject.GetComponent<AudioSource>().Stop();

				// Removing dg and the BoxCollider keeps the duster from triggering any spot again.
				Destroy(GameObject.Find("Dustr1").GetComponent<dg>());
				Destroy(GameObject.Find("Dustr1").GetComponent<BoxCollider>());

				WashRoomScene.Instance.WallNet();
			}
		}
	}

	/// <summary>
	/// Slides the next button in with a bounce; when it lands, nexteffect adds rightarrow to
	/// it.
	/// </summary>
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

	/// <summary>
	/// iTween calls this by name on this object once the next button has landed.
	/// </summary>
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

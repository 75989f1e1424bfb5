/*
 * Runs a fade chain for two spots, Item20 and Item21, rubbed by the object named NetBroom. Item20
 * swaps the indicator from Ind4 to Ind9 and enables Item21's collider. Item21 hides Ind9, strips
 * and hides the broom, and calls WashRoomScene.Instance.WallDusterActive.
 */
using UnityEngine;

public class LNetCleaning : MonoBehaviour {


	MoveTo moveobj=new MoveTo();

	// Use this for initialization
	void Start () 
	{		
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if(this.gameObject.name=="Item20")
		{
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
	}

	void OnTriggerStay (Collider coll)
	{
		
		
		if(this.gameObject.name=="Item20" && coll.gameObject.name=="NetBroom")
		{	
			// The fade only runs while alpha is at most 1. Each step lowers it by 0.01 and writes
			// RGB back as white.
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Ind4").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Ind9").GetComponent<MeshRenderer>().enabled=true;
				
				GameObject.Find("Item21").GetComponent<BoxCollider>().enabled=true;
			}
		}
		
		if(this.gameObject.name=="Item21" && coll.gameObject.name=="NetBroom")
		{	
			if(this.gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{
				this.gameObject.GetComponent<tk2dSprite>().color =new Color(1,1,1,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			}
			
			if(this.gameObject.GetComponent<tk2dSprite>().color.a  <=0)
			{
				// Turning off this collider keeps later physics steps from entering this branch
				// again.
				GameObject.Find("Ind9").GetComponent<MeshRenderer>().enabled=false;
				this.gameObject.GetComponent<BoxCollider>().enabled=false;

				// Destroy takes effect at the end of the frame, so the broom's dg and collider
				// still exist for the rest of this call.
				Destroy(GameObject.Find("NetBroom").GetComponent<dg>());
				Destroy(GameObject.Find("NetBroom").GetComponent<BoxCollider>());
				GameObject.Find("NetBroom").GetComponent<MeshRenderer>().enabled=false;

				WashRoomScene.Instance.WallDusterActive();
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
	
	/// <summary>
	/// iTween invokes this by name when the next button finishes moving.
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

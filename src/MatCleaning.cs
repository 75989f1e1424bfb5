/*
 * Fades two mat stains in turn while the object named "MatBrush" stays over them. The method runs
 * the same per-step alpha fade as the floor marks. When Item16 is gone it swaps the Ind7 marker
 * for Ind8 and turns on Item17's collider. When Item17 is gone it hides Ind8 and the brush, and
 * removes the brush's dg and collider. It then calls WashRoomScene.WaiperActive so the next tool
 * can begin.
 */
using UnityEngine;

public class MatCleaning : MonoBehaviour
{
	
	MoveTo moveobj = new MoveTo();
	// Use this for initialization
	void Start ()
	{
		// Picks one of "random1" to "random14"; the upper bound is exclusive.
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if(gameObject.name == "Item16")
		{
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}

	}
	
	void OnTriggerStay(Collider coll)
	{
		
		// Each stain fades by 0.01 alpha per physics step of contact, which is about 100 steps
		// from fully opaque.
		if(gameObject.name == "Item16" && coll.gameObject.name == "MatBrush")
		{
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{            
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a-0.01f);	
			}
			
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=0)
			{
				// Disabling this collider first stops more stay events, so the marker swap and
				// Item17's activation happen once.
				gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Ind8").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("Ind7").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Item17").GetComponent<BoxCollider>().enabled=true;
				
			}
			
		}
		
		
		if(gameObject.name == "Item17" && coll.gameObject.name == "MatBrush")
		{
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{            
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a-0.01f);	
			}
			
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=0)
			{
				gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Ind8").GetComponent<MeshRenderer>().enabled=false;
				// Removing the brush's BoxCollider keeps it from triggering any stain again after
				// it is hidden.
				GameObject.Find("MatBrush").GetComponent<MeshRenderer>().enabled=false;
				
				Destroy(GameObject.Find("MatBrush").GetComponent<dg>());
				Destroy(GameObject.Find("MatBrush").GetComponent<BoxCollider>());
				
				//enable waiper
				WashRoomScene.Instance.WaiperActive();
			}
			
		}
		



		
	}
	
	#region OBSOLETE_WORKING_NEXT
	
	/// <summary>
	/// Tweens "next" into place with a bounce and calls back nexteffect to add the bobbing arrow.
	/// It also plays subpar1, subpar2, task5 and task4.
	/// </summary>
	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		for(int i=1;i<=2;i++)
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
	#endregion
	// Update is called once per frame
	void Update () 
	{
		
	}
}

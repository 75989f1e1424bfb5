/*
 * Clears two spots in sequence while the object named "NetBroom" stays over them. Each contact
 * step lowers the spot's alpha by 0.01. When Item20 reaches zero, the Ind4 marker is swapped for
 * Ind9 and Item21's collider is enabled. When Item21 reaches zero, Ind9 and the broom are hidden
 * and the broom's dg and collider are removed. WashRoomScene.WallDusterActive then moves on to the
 * next tool.
 */
using UnityEngine;

public class WRNetCleaning : MonoBehaviour
{
	
	MoveTo moveobj = new MoveTo();
	// Use this for initialization
	void Start ()
	{
		// Picks one of "random1" to "random14"; the upper bound is exclusive.
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if(gameObject.name == "Item20")
		{
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}

	}
	
	void OnTriggerStay(Collider coll)
	{
		
		if(gameObject.name == "Item20" && coll.gameObject.name == "NetBroom")
		{
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{            
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a-0.01f);	
			}
			
			
			// Disabling this collider stops further stay events, so the hand-off to Item21 happens
			// once.
			if(gameObject.GetComponent<tk2dSprite>().color.a <=0)
			{
				gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Ind4").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Ind9").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("Item21").GetComponent<BoxCollider>().enabled=true;
				
			}
			
		}
		
		
		if(gameObject.name == "Item21" && coll.gameObject.name == "NetBroom")
		{
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{            
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a-0.01f);	
			}
			
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=0)
			{
				// The broom's BoxCollider is destroyed so it cannot fade anything after being
				// hidden.
				GameObject.Find("Ind9").GetComponent<MeshRenderer>().enabled=false;
				gameObject.GetComponent<BoxCollider>().enabled=false;
				Destroy(GameObject.Find("NetBroom").GetComponent<dg>());
				Destroy(GameObject.Find("NetBroom").GetComponent<BoxCollider>());
				GameObject.Find("NetBroom").GetComponent<MeshRenderer>().enabled=false;
				

				//then
				WashRoomScene.Instance.WallDusterActive();
			
			}
			
		}
		

		
	}
	
	#region OBSOLETE_WORKING_NEXT
	
	/// <summary>
	/// Moves "next" to a fixed position with a bounce and, on completion, adds the arrow through
	/// nexteffect. It also starts particle effects and two sounds.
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

/*
 * Fades a chain of floor marks, one after another, while the object named "Vaccum" stays over
 * them. Every mark carrying this script checks its own name in OnTriggerStay, and only the branch
 * for that name runs. Each physics step of contact lowers the mark's sprite alpha. At zero the
 * mark turns off its own collider and turns on the next mark's collider, in the order Item12,
 * Item13, Item14, Item15. After the last mark, the vacuum is hidden and disarmed, and
 * WashRoomScene.MatBrushActive starts the next tool.
 */
using UnityEngine;

public class FloorCleaning : MonoBehaviour
{
	MoveTo moveobj = new MoveTo();
	// Use this for initialization
	void Start ()
	{
		// The integer overload excludes the maximum, so this plays one of "random1" to "random14".
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if(gameObject.name == "Item12")
		{
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}

	}
	
	/// <summary>
	/// Runs on every physics step while a collider overlaps this trigger, so a mark at alpha 1
	/// fades out after about 100 steps of contact (0.01 per step).
	/// </summary>
	void OnTriggerStay(Collider coll)
	{
		
		if(gameObject.name == "Item12" && coll.gameObject.name == "Vaccum")
		{
			
			// A mark whose alpha was set above 1 is never faded and so never hands off.
			if(gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{            
				// The new colour is rebuilt as white, so any tint on the sprite is dropped on the
				// first step.
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a-0.01f);	
			}
			
			
			// Turning off this collider ends the stay events, so the hand-off below runs once
			// rather than on every later step.
			if(gameObject.GetComponent<tk2dSprite>().color.a <=0)
			{
				gameObject.GetComponent<BoxCollider>().enabled=false;
				
				// The next mark only starts fading once its collider is on, so this line lets the
				// vacuum work on it.
				GameObject.Find("Item13").GetComponent<BoxCollider>().enabled=true;
				

			}
			
		}
		
		
		if(gameObject.name == "Item13" && coll.gameObject.name == "Vaccum")
		{
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{            
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a-0.01f);	
			}
			
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=0)
			{
				gameObject.GetComponent<BoxCollider>().enabled=false;
				// Hides the Ind2 marker along with the hand-off to Item14.
				GameObject.Find("Ind2").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Item14").GetComponent<BoxCollider>().enabled=true;
				
			}
			
		}
		
		if(gameObject.name == "Item14" && coll.gameObject.name == "Vaccum")
		{
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{            
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a-0.01f);	
			}
			
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=0)
			{
				gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Item15").GetComponent<BoxCollider>().enabled=true;
				
				
			}
			
		}
		
		if(gameObject.name == "Item15" && coll.gameObject.name == "Vaccum")
		{
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{            
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a-0.01f);	
			}
			
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=0)
			{
				gameObject.GetComponent<BoxCollider>().enabled=false;
				// Stops the vacuum's sound once the last mark is gone.
				coll.gameObject.GetComponent<AudioSource>().Stop();
				// Hides the vacuum, then removes its dg and BoxCollider, so it can set off no
				// further trigger events on any mark.
				GameObject.Find("Vaccum").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Ind5").GetComponent<MeshRenderer>().enabled=false;
				
				Destroy(GameObject.Find("Vaccum").GetComponent<dg>());
				Destroy(GameObject.Find("Vaccum").GetComponent<BoxCollider>());
				
				// tutorial manager function
				// call to matbrush
				WashRoomScene.Instance.MatBrushActive();
			}
			
		}
		

		
	}
	

	
	#region OBSOLETE_WORKING_NEXT
	
	/// <summary>
	/// Bounces "next" to a fixed spot over one second. iTween then calls nexteffect on this object,
	/// which makes the arrow bob. The method also plays two particle systems and two sounds.
	/// </summary>
	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		// The loop covers subpar1 and subpar2, since the bound is inclusive.
		for(int i=1;i<=2;i++)
		{
			GameObject.Find("subpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		
	}
	
	void nexteffect()
	{
		
		// The added rightarrow starts its own back-and-forth move in its Start.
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

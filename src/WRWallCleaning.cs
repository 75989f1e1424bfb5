/*
 * Fades one wall stain, Item19, while the object named "Dustr2" stays over it, at 0.01 alpha per
 * physics step. At zero it hides the Ind6 marker and the duster, turns off the stain's collider
 * and stops the duster's sound. It then removes the duster's dg and collider and calls
 * WashRoomScene.VaccumActive to start the vacuum step.
 */
using UnityEngine;

public class WRWallCleaning : MonoBehaviour
{
	private MoveTo moveobj = new MoveTo();
	// Use this for initialization
	void Start ()
	{
		// There is no name check here, so every object carrying this script plays one of "random1"
		// to "random14" when it starts.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void OnTriggerStay(Collider coll)
	{
		
		if(gameObject.name == "Item19" && coll.gameObject.name == "Dustr2")
		{
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=1)
			{            
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a-0.01f);	
			}
			
			
			if(gameObject.GetComponent<tk2dSprite>().color.a <=0)
			{
				GameObject.Find("Ind6").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Dustr2").GetComponent<MeshRenderer>().enabled=false;
				gameObject.GetComponent<BoxCollider>().enabled=false;
				// The contacting collider is the duster itself, so this stops the duster's own
				// sound.
				coll.gameObject.GetComponent<AudioSource>().Stop();
				
				Destroy(GameObject.Find("Dustr2").GetComponent<dg>());
				Destroy(GameObject.Find("Dustr2").GetComponent<BoxCollider>());
				
				WashRoomScene.Instance.VaccumActive();
			}
			
		}
	}
	
	#region OBSOLETE_WORKING_NEXT
	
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

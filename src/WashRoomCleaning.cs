/*
 * Fades a fixed chain of dirt spots, Item7 to Item11, while the object named Dustr1 rubs over
 * them. Each spot carries this script and acts only on its own name. Every trigger contact lowers
 * the spot's alpha by 0.01. At zero it turns off its own collider and turns on the next spot's
 * collider, so the spots must be cleaned in order. Finishing Item11 retires the duster and hands
 * control to WashRoomScene.Instance.WallNet.
 */
using UnityEngine;

public class WashRoomCleaning : MonoBehaviour {
	MoveTo moveobj = new MoveTo();
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes the upper bound, so this plays one of random1 to random14.
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if (gameObject.name == "Item7") {
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
	}
	
	/// <summary>
	/// Runs on every physics step while Dustr1 overlaps this spot, so an opaque spot (alpha 1)
	/// needs about 100 steps of contact to reach zero.
	/// </summary>
	void OnTriggerStay (Collider coll) {
		    if (gameObject.name == "Item7" && coll.gameObject.name == "Dustr1") {
                 
				// This holds for any alpha the fade produces, so the fade runs on each contact
				// until the collider is turned off.
				if (gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
				{
                        					
                    // The color is rebuilt with white RGB, so any tint set on the sprite is
                    // replaced, not just its alpha.
                    gameObject.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, gameObject.GetComponent<tk2dSprite> ().color.a - 0.01f);
                   }
				// Uses <= 0 because repeated float subtraction of 0.01 rarely lands exactly on
				// zero.
				if (gameObject.GetComponent<tk2dSprite>().color.a <= 0) {
					 
						// Turning off this collider ends further contacts for this spot, which
						// stops the fade. Turning on Item8's collider passes the task along.
						gameObject.GetComponent<BoxCollider>().enabled = false;
                        GameObject.Find("Item8").GetComponent<BoxCollider>().enabled = true;
				}
			}
		
			if (gameObject.name == "Item8" && coll.gameObject.name == "Dustr1") {
                            	if (gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
				{
                        					
                    gameObject.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, gameObject.GetComponent<tk2dSprite> ().color.a - 0.01f);
                   }
             	if (gameObject.GetComponent<tk2dSprite>().color.a <= 0) {
					 
						gameObject.GetComponent<BoxCollider>().enabled = false;
                        GameObject.Find("Item9").GetComponent<BoxCollider>().enabled = true;
				}
}

			if (gameObject.name == "Item9" && coll.gameObject.name == "Dustr1") {
                        if (gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
				{
                    gameObject.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, gameObject.GetComponent<tk2dSprite> ().color.a - 0.01f);
                   }
             	if (gameObject.GetComponent<tk2dSprite>().color.a <= 0) {
					 
						gameObject.GetComponent<BoxCollider>().enabled = false;
                        GameObject.Find("Item10").GetComponent<BoxCollider>().enabled = true;
				}
			}

            if (gameObject.name == "Item10" && coll.gameObject.name == "Dustr1") {
                         if (gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
				{
                    gameObject.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, gameObject.GetComponent<tk2dSprite> ().color.a - 0.01f);
                   }
             	if (gameObject.GetComponent<tk2dSprite>().color.a <= 0) {
					 
						// Swaps the visible indicator from Ind2 to Ind3 once the fourth spot is
						// clean.
						GameObject.Find("Ind2").GetComponent<MeshRenderer>().enabled =false;
                        GameObject.Find("Ind3").GetComponent<MeshRenderer>().enabled=true;
						gameObject.GetComponent<BoxCollider>().enabled = false;
                        GameObject.Find("Item11").GetComponent<BoxCollider>().enabled = true;
				}
			} 

			if (gameObject.name == "Item11" && coll.gameObject.name == "Dustr1") {
             	if (gameObject.GetComponent<tk2dSprite>().color.a <= 1f)
				{
                    gameObject.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, gameObject.GetComponent<tk2dSprite> ().color.a - 0.01f);
                   }
             	if (gameObject.GetComponent<tk2dSprite>().color.a <= 0) {
                    gameObject.GetComponent<BoxCollider>().enabled = false;
						GameObject.Find("Ind3").GetComponent<MeshRenderer>().enabled=false;
						GameObject.Find("Dustr1").GetComponent<MeshRenderer>().enabled = false;
						
						// coll is Dustr1 here, so this stops the duster's own sound.
						coll.gameObject.GetComponent<AudioSource>().Stop();
						Destroy (GameObject.Find ("Dustr1").GetComponent<dg> ());
                        // Without its BoxCollider, Dustr1 can no longer trigger any spot in this
                        // chain.
                        Destroy (GameObject.Find ("Dustr1").GetComponent<BoxCollider> ());
                       
						// WallNet shows NetBroom and enables the colliders of NetBroom and Item20,
						// starting the next task.
						WashRoomScene.Instance.WallNet ();
				}
			} 

				 		 
	}

    /// <summary>
    /// Bounces "next" to (8.91, -1.14) over one second. It also plays subpar1 and subpar2 and the
    /// task4 and task5 sounds.
    /// </summary>
    public void endscene() {
	
        // iTween calls nexteffect by name on this object when the move ends, so that method name
        // must stay as it is.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f, "y", -1.14f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
        for (int i = 1; i <= 2; i++) {
            GameObject.Find("subpar" + i).GetComponent<ParticleSystem>().Play();
        }
		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
    }
       
        void nexteffect() {
            GameObject.Find("next").AddComponent<rightarrow>();
        }

        void next() { 
        }
	// Update is called once per frame
	void Update () {
	
	}

   
}

/*
 * Runs the floor-dusting step. Several spots share this script, and each acts only in the branch
 * that matches its own object name. A spot fades while the object named Dustr1 overlaps it. The
 * spots form a fixed chain (Item7, Item8, Item9, Item10, Item17, Item18, Item19, Item20), where
 * clearing one turns its collider off and the next one's on. LobbyScene.DusterActive opens Item7,
 * and clearing Item20 retires the duster and hands control to LobbyScene.Instance.WallNet.
 */
using UnityEngine;

public class LobbyCleaning : MonoBehaviour {

	MoveTo moveobj=new MoveTo ();
	void Start () {
		// Random.Range with int bounds excludes the upper bound, so this plays one of random1 to
		// random14. Every name in that range must exist in the scene or Find returns null and the
		// call throws.
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if (this.gameObject.name=="Item7"){
			GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
		}
	}
	/// <summary>
	/// Runs on every physics step while another collider overlaps this trigger. The branches are
	/// not else-linked, but the distinct name checks let at most one of them match for a given
	/// object.
	/// </summary>
	void OnTriggerStay (Collider coll){
		if (this.gameObject.name=="Item7" && coll.gameObject.name=="Dustr1"){

			// Each overlapping step takes 0.01 off alpha, so a spot starting fully opaque at 1
			// needs about 100 steps of contact to fade out. Lifting the duster away pauses the
			// fade where it is. Writing a new Color also resets the tint to white.
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			// Once alpha reaches 0, disabling this collider stops further OnTriggerStay calls for
			// this spot. Enabling the next spot's collider is what lets that spot start fading.
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find ("Item8").GetComponent<BoxCollider>().enabled=true;
			}

		}if (this.gameObject.name=="Item8" && coll.gameObject.name=="Dustr1"){

			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				// Ind2 and Ind3 are swapped here, and Ind3 is hidden again when Item10 clears,
				// marking progress through the chain.
				GameObject.Find ("Ind3").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find ("Ind2").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find ("Item9").GetComponent<BoxCollider>().enabled=true;
			}

		}if (this.gameObject.name=="Item9" && coll.gameObject.name=="Dustr1"){

			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find ("Item10").GetComponent<BoxCollider>().enabled=true;
			}

		}if (this.gameObject.name=="Item10" && coll.gameObject.name=="Dustr1"){

			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				GameObject.Find ("Ind3").GetComponent<MeshRenderer>().enabled=false;
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find ("Item17").GetComponent<BoxCollider>().enabled=true;
			}

		}if (this.gameObject.name=="Item17" && coll.gameObject.name=="Dustr1"){
	
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find ("Item18").GetComponent<BoxCollider>().enabled=true;
			}

		}if (this.gameObject.name=="Item18" && coll.gameObject.name=="Dustr1"){
			
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find ("Item19").GetComponent<BoxCollider>().enabled=true;
			}
			
		}if (this.gameObject.name=="Item19" && coll.gameObject.name=="Dustr1"){
			
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find ("Item20").GetComponent<BoxCollider>().enabled=true;
			}
			
		}if (this.gameObject.name=="Item20" && coll.gameObject.name=="Dustr1"){
			
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				this.gameObject.GetComponent<BoxCollider>().enabled=false;

				GameObject.Find ("Item20").GetComponent<BoxCollider>().enabled=false;
				// Clearing the last spot hides Dustr1 and removes its dg and BoxCollider
				// components, so without a collider it can no longer touch any spot.
				GameObject.Find ("Dustr1").GetComponent<MeshRenderer>().enabled=false;
				Destroy(GameObject.Find ("Dustr1").GetComponent<dg>());
				Destroy(GameObject.Find ("Dustr1").GetComponent<BoxCollider>());
				LobbyScene.Instance.WallNet();
			}
			
		}
	}
	public void endscene(){
		// Slides the object named next to (8.91, -1.14) over one second. When the tween ends,
		// iTween calls nexteffect on this object by name, so renaming that method breaks the
		// callback.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		for(int i=1;i<=2;i++){
			GameObject.Find ("subpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find ("task5").GetComponent<AudioSource>().Play();
		GameObject.Find ("task4").GetComponent<AudioSource>().Play();
	}
	void nexteffect() {
	
		GameObject.Find ("next").AddComponent<rightarrow>();
	}
	void next(){
	}
	void Update () {
	
	}
}

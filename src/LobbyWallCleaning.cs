/*
 * Runs the wall-dusting step with the same fade pattern as the floor spots, for Item13 and Item14
 * touched by Dustr2. LobbyScene.WallDusterActive opens Item13. Clearing it swaps the Ind6 and Ind7
 * markers and opens Item14. Clearing Item14 hides Dustr2, strips its dg and collider, and calls
 * LobbyScene.Instance.VaccumActive.
 */
using UnityEngine;

public class LobbyWallCleaning : MonoBehaviour {

	MoveTo moveobj=new MoveTo();
	void Start () {
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if (this.gameObject.name=="Item13"){
			GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
		}
	}
	void OnTriggerStay (Collider coll){
		if (this.gameObject.name=="Item13" && coll.gameObject.name=="Dustr2"){
			
			// Alpha drops by 0.01 per overlapping physics step, so about 100 steps of contact
			// clear a fully opaque spot.
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find ("Ind7").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find ("Ind6").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find ("Item14").GetComponent<BoxCollider>().enabled=true;
			}
			
		}if (this.gameObject.name=="Item14" && coll.gameObject.name=="Dustr2"){
			
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){

				GameObject.Find ("Ind7").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find ("Dustr2").GetComponent<MeshRenderer>().enabled=false;
				// Turning off this collider ends the trigger calls for this spot.
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				Destroy(GameObject.Find ("Dustr2").GetComponent<dg>());
				Destroy(GameObject.Find ("Dustr2").GetComponent<BoxCollider>());
				LobbyScene.Instance.VaccumActive();
				
			}
			
		}
	}
	public void endscene(){
		// When the move of next ends, iTween calls nexteffect on this object by name.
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

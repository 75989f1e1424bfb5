/*
 * Runs the net-broom step. Item11 and Item12 fade while the object named NetBroom overlaps them,
 * using the same 0.01-per-step alpha fade as the other cleaning scripts. LobbyScene.WallNet opens
 * Item11. Clearing it shows Ind5, hides Ind4 and opens Item12, and clearing Item12 retires
 * NetBroom and calls LobbyScene.Instance.WallDusterActive.
 */
using UnityEngine;

public class NetCleaning : MonoBehaviour {

	MoveTo moveobj=new MoveTo();
	void Start () {
		// Only the first spot plays it, so one clip starts however many spots carry this script.
		if (this.gameObject.name=="Item11"){
			GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
		}
	}
	void OnTriggerStay (Collider coll){
		// Both name checks must match, for this object and for the overlapping one. Any other
		// collider touching the spot leaves it unchanged.
		if (this.gameObject.name=="Item11" && coll.gameObject.name=="NetBroom"){
			
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find ("Ind5").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find ("Ind4").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find ("Item12").GetComponent<BoxCollider>().enabled=true;
			}
			
		}if (this.gameObject.name=="Item12" && coll.gameObject.name=="NetBroom"){
			
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=1) {
				this.gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,this.gameObject.GetComponent<tk2dSprite>().color.a-0.01f);
			} 
			if (this.gameObject.GetComponent<tk2dSprite>().color.a<=0){
				GameObject.Find ("Ind5").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find ("NetBroom").GetComponent<MeshRenderer>().enabled=false;
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
				Destroy(GameObject.Find ("NetBroom").GetComponent<dg>());
				// With its BoxCollider destroyed, NetBroom can no longer overlap either spot's
				// trigger.
				Destroy(GameObject.Find ("NetBroom").GetComponent<BoxCollider>());
				LobbyScene.Instance.WallDusterActive();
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

/*
 * Plays one random clip from random1 to random14 on start. Through endscene it slides next into
 * place, plays the subpar particles and task sounds, and adds a rightarrow to next when that tween
 * completes.
 */
using UnityEngine;

public class NewClass : MonoBehaviour {

	
	MoveTo moveobj=new MoveTo();
	void Start () {
		GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
	}
	
	public void endscene(){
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

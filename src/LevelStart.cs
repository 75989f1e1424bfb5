/*
 * Plays one of random1 to random14 when the level starts. endscene bounces the next object into
 * place and plays the finish particles and two task sounds. iTween then calls next on this object
 * when the move ends.
 */
using UnityEngine;

public class LevelStart : MonoBehaviour {
	MoveTo moveobj=new MoveTo();
	// Use this for initialization
	void Start () {
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
	}
	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f, "y", -1.14f, "time", 1.0f, "easetype",  iTween.EaseType.easeOutBounce,"oncomplete","next", "oncompletetarget", gameObject));
		GameObject.Find ("newparend").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
	}
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<rightarrow>();
	}
	void next()
	{
	    Application.LoadLevel("");
	}
	// Update is called once per frame
	void Update () {
		
	}
}

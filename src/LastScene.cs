/*
 * Reveals the end-screen buttons one after another, then makes them usable. Start disables the
 * tk2dButton and BoxCollider of home, retry and rateus. btnscales, btn2 and btn3 each spring-scale
 * one button to 1 over half a second and name the next method as iTween's completion callback. The
 * last callback, btntrue, turns the buttons and colliders back on, adds niddle to each button and
 * plays the effects.
 */
using UnityEngine;

public class LastScene : MonoBehaviour {

	MoveTo moveobj=new MoveTo();
	

	// Use this for initialization
	void Start () {

		LastSceneStart ();
	}

	void LastSceneStart()
	{

		// Input stays off until btntrue, after the three tweens, about 1.5 seconds in all.
		GameObject.Find("home").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("retry").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled=false;


		GameObject.Find("home").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("retry").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("rateus").GetComponent<BoxCollider>().enabled=false;


		btnscales();

	}


	void btnscales()
	{
		

		iTween.ScaleTo(GameObject.Find("home"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype", iTween.EaseType.spring,"oncomplete","btn2","oncompletetarget",gameObject));
		// Picks one of random1 to random14. Only the first two buttons play a clip.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	void btn2()
	{
		iTween.ScaleTo(GameObject.Find("retry"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype", iTween.EaseType.spring,"oncomplete","btn3","oncompletetarget",gameObject));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	void btn3()
	{
		iTween.ScaleTo(GameObject.Find("rateus"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype", iTween.EaseType.spring,"oncomplete","btntrue","oncompletetarget",gameObject));
	}

	void btntrue()
	{
		GameObject.Find("home").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("retry").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled=true;
		
		
		GameObject.Find("home").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("retry").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("rateus").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("home").AddComponent<niddle>();
		GameObject.Find("retry").AddComponent<niddle>();
		GameObject.Find("rateus").AddComponent<niddle>();		

		GameObject.Find("starpar1").GetComponent<ParticleSystem>().Play();
		
		// The Vector2 converts to a Vector3 with z 0, so each collider's depth is set to zero.
		GameObject.Find("home").GetComponent<BoxCollider>().size=new Vector2(1.46f,1.75f);
		GameObject.Find("retry").GetComponent<BoxCollider>().size=new Vector2(1.46f,1.75f);
		GameObject.Find("rateus").GetComponent<BoxCollider>().size=new Vector2(1.46f,1.75f);
		GameObject.Find("task1").GetComponent<AudioSource>().Play();
	}







	void home()
	{
		// Scenes are loaded by name, so Scene1 and Scene7 must be in the build settings.
		Application.LoadLevel("Scene1");
	}

	void retry()
	{
		Application.LoadLevel("Scene7");
	}

	void rateus()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * endscene bounces the "next" object to a fixed position over one second and plays the task5 and
 * task4 sounds. It asks iTween to call nexteffect when the move ends, but that method is empty, so
 * no arrow motion is added here.
 */
using UnityEngine;

public class scenefinish : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		
	}
	
	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		
		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		
	}

	void nexteffect()
	{
	}
	
	void next()
	{
		
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}

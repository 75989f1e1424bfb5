/*
 * Sets up the main menu by chaining iTween animations. The title slides in, then gains a
 * rightarrow; then the play button bounces in and gains a niddle. Each step starts from the
 * previous tween's oncomplete callback.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	void Start () {

		Screen.fullScreen = false;
		StartMenuObjects ();
		// Checking isPlaying first keeps an already running bgsound from restarting.
		if(!GameObject.Find ("bgsound").GetComponent <AudioSource>().isPlaying){
			GameObject.Find ("bgsound").GetComponent <AudioSource>().Play ();
		}

	}

	public void StartMenuObjects(){

		iTween.MoveTo(GameObject.Find("name"),iTween.Hash("x",-0.01898365f,"y",1.17f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","nameefect","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("CharGirl"),iTween.Hash("x",3.63f,"y",-0.44f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","","oncompletetarget",this.gameObject));
	}

	void nameefect(){


		GameObject.Find ("name").AddComponent<rightarrow>();
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",0f,"y",-1.5f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","btneffect","oncompletetarget",this.gameObject));

	}
	void btneffect(){
		GameObject.Find ("play").AddComponent<niddle>();
	}
	void play() {

		AdsManager.Instance.Show_AdmobInterstitial ();
		print ("add play");
		Application.LoadLevel("ScrollingBg");
		
		
		
	}
	void rateus() {

		
	}
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

}

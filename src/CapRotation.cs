using UnityEngine;

/// <summary>
/// screwCounter is static, so it is shared by all four caps; each cap sets it back when the level
/// starts, so a reloaded level counts from zero again.
/// </summary>
public class CapRotation : MonoBehaviour {
	MoveTo moveobj=new MoveTo();
	static int screwCounter =0;
	// Use this for initialization
	void Start () {
		screwCounter = 0;
		// Only the first cap plays it, so one clip starts however many caps carry this script.
		if (gameObject.name == "ScrewCap1") {
			GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		}
	}
	void OnTriggerStay(Collider coll)
	{
		if (gameObject.name == "ScrewCap1" && coll.gameObject.name=="Screwer") {

			// Restarted on every physics step while the screwer overlaps the cap.
			iTween.RotateTo (gameObject, iTween.Hash ("z", -1080.0f,"loopType", iTween.LoopType.none, "time", 0.5f, "easeType", iTween.EaseType.linear));
			// rotation.z is a quaternion component in -1 to 1, so this is true on the first
			// contact and the cap counts at once.
			if (gameObject.transform.rotation.z >= -500.0f) {
				screwCounter++;
				GameObject.Find ("ScrewCap1").GetComponent<BoxCollider>().enabled = false;
			}
		}
		if (gameObject.name == "ScrewCap2" && coll.gameObject.name=="Screwer") {

			iTween.RotateTo (gameObject, iTween.Hash ("z", -1080.0f,"loopType", iTween.LoopType.none, "time", 0.5f, "easeType", iTween.EaseType.linear));
			if(gameObject.transform.rotation.z>=-500.0f)
			{
				screwCounter++;
				GameObject.Find ("ScrewCap2").GetComponent<BoxCollider>().enabled = false;
			}
		}
		if (gameObject.name == "ScrewCap3" && coll.gameObject.name=="Screwer") {

			iTween.RotateTo (gameObject, iTween.Hash ("z", -1080.0f, "loopType", iTween.LoopType.none, "time", 0.5f, "easeType", iTween.EaseType.linear));
			if(gameObject.transform.rotation.z>=-500.0f)
			{
				screwCounter++;
				GameObject.Find ("ScrewCap3").GetComponent<BoxCollider>().enabled = false;
			}
		}
		if (gameObject.name == "ScrewCap4" && coll.gameObject.name=="Screwer") {
			
			iTween.RotateTo (gameObject, iTween.Hash ("z", -1080.0f,"loopType", iTween.LoopType.none, "time", 0.5f, "easeType", iTween.EaseType.linear));
			if(gameObject.transform.rotation.z>=-500.0f)
			{
				screwCounter++;
				GameObject.Find ("ScrewCap4").GetComponent<BoxCollider>().enabled = false;
			}
		}
		// Checked by every cap on every stay, so WaitForLedHang can be called repeatedly while the
		// count sits at 4.
		if (screwCounter == 4) {
			
			print ("rotation complete");
		    Destroy (GameObject.Find ("Screwer").GetComponent<dg>());
			LobbyScene.Instance.WaitForLedHang();
		
		}
	}
	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f, "y", -1.14f, "time", 1.0f, "easetype",  iTween.EaseType.easeOutBounce,"oncomplete","nexteffect", "oncompletetarget", gameObject));
		for(int i=1;i<=2;i++)
		{
		GameObject.Find("subpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
	}
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<rightarrow>();
	}
	void next()
	{
	}
	// Update is called once per frame
	void Update () {
		
	}
}

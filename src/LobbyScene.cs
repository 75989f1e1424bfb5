/*
 * Holds the lobby's task sequence and hands control from one task to the next. DropItems,
 * ArrangeItems and FixLedItems are each walked by a method that advances a counter starting at -1,
 * leaves only the current item's collider on, and moves to the following stage once the counter
 * passes the end. The cleaning scripts reach the later tool stages through the static Instance.
 */
using UnityEngine;

public class LobbyScene : MonoBehaviour {

	public GameObject[] DropItems;
	/// <summary>
	/// Starts at -1 so the first call to DropItemsList lands on index 0. The other two counters
	/// work the same way.
	/// </summary>
	int DropItemsIndex=-1;

	public GameObject[] ArrangeItems;
	int ArrangeitemsIndex=-1;

	public GameObject[] FixLedItems;
	int LeditemsIndex=-1;

	public static LobbyScene Instance;
	public GameObject homeBtn;
	void Start () {
		// Only the first LobbyScene to start claims Instance. A later one keeps running but is not
		// reachable through it.
		if(Instance==null){
			Instance=this;
		}
		// When DropItems is not empty, DropItemsList also plays a clip, so two random clips start
		// together here.
		GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
		DropItemsList ();
	}

	/// <summary>
	/// Each call moves one step. For example, with three DropItems, calls one to three enable items
	/// 0, 1 and 2 in turn, and the fourth starts the bin tween. An empty array goes straight to the
	/// tween on the first call.
	/// </summary>
	public void DropItemsList(){
		DropItemsIndex++;
		for (int a=0; a<DropItems.Length; a++) {
			DropItems[a].GetComponent<BoxCollider>().enabled=false;
		}
		if(DropItemsIndex<DropItems.Length){
			GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
			DropItems[DropItemsIndex].GetComponent<BoxCollider>().enabled=true;
			DropItems[DropItemsIndex].AddComponent<jellyeffect>();
		}
		if(DropItemsIndex>=DropItems.Length){
			GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
			// PaperBinTop and Item1 to Item4 all move to (5.83, -1.97). Only the PaperBinTop tween
			// names a callback, ArrangeItemsList, so the arrange stage starts from that tween
			// alone.
			iTween.MoveTo (GameObject.Find("PaperBinTop"),iTween.Hash("x",5.83f,"y",-1.97f,"Delay",2.0f,"time",1.0f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","ArrangeItemsList","oncompletetarget",this.gameObject));
			for(int b=1;b<=4;b++){
				iTween.MoveTo (GameObject.Find("Item"+b),iTween.Hash("x",5.83f,"y",-1.97f,"Delay",2.0f,"time",1.0f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","","oncompletetarget",this.gameObject));

			}
		}
	}
	public void ArrangeItemsList(){
		ArrangeitemsIndex++;
		for (int a=0; a<ArrangeItems.Length; a++) {
			ArrangeItems[a].GetComponent<BoxCollider>().enabled=false;
		}
		if(ArrangeitemsIndex<ArrangeItems.Length){
			GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
			ArrangeItems[ArrangeitemsIndex].GetComponent<BoxCollider>().enabled=true;
			ArrangeItems[ArrangeitemsIndex].AddComponent<jellyeffect>();
		}
		if(ArrangeitemsIndex>=ArrangeItems.Length){
			GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
			DusterActive();
		}

	}
	/// <summary>
	/// Full alpha makes Dustr1 visible, and enabling Item7's collider starts the LobbyCleaning
	/// chain.
	/// </summary>
	public void DusterActive(){

		GameObject.Find ("Dustr1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("Dustr1").AddComponent<jellyeffect>();
		GameObject.Find ("Dustr1").AddComponent<dg>();
		GameObject.Find("Item7").GetComponent<BoxCollider>().enabled=true;
	}

	/// <summary>
	/// Called when LobbyCleaning's last spot clears. It readies NetBroom and opens Item11, the
	/// first NetCleaning spot.
	/// </summary>
	public void WallNet(){

		GameObject.Find ("NetBroom").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("NetBroom").AddComponent<jellyeffect>();
		GameObject.Find ("NetBroom").AddComponent<dg>();
		GameObject.Find ("NetBroom").GetComponent<BoxCollider>().enabled=true;

		GameObject.Find("Item11").GetComponent<BoxCollider>().enabled=true;


	}

	public void WallDusterActive(){

		GameObject.Find ("Dustr2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("Dustr2").AddComponent<jellyeffect>();
		GameObject.Find ("Dustr2").AddComponent<dg>();
		GameObject.Find ("Item13").GetComponent<BoxCollider>().enabled=true;
	}
	/// <summary>
	/// Reached from LobbyWallCleaning when Item14 clears. Unlike the earlier tool methods, it opens
	/// no spot collider.
	/// </summary>
	public void VaccumActive(){

		GameObject.Find ("Vaccum").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("Vaccum").AddComponent<jellyeffect>();
		GameObject.Find ("Vaccum").AddComponent<dg>();
	
	}

	public void BroomActive(){
		GameObject.Find ("Broom").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("Broom").AddComponent<jellyeffect>();
		GameObject.Find ("Broom").AddComponent<dg>();
	}
	public void LedBtnActive(){

		GameObject.Find ("LedBtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("Ind8").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		
	}

	void LedActive(){

		GameObject.Find ("LedBtn").GetComponent<tk2dButton>().enabled=false;
		// LedItemsList is called by name only after LedBoard has finished scaling up to full size.
		iTween.ScaleTo(GameObject.Find("LedBoard"),iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","LedItemsList","oncompletetarget",this.gameObject));
		GameObject.Find ("Ind8").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);


	}

	public void LedItemsList(){
		LeditemsIndex++;
		for (int a=0; a<FixLedItems.Length; a++) {
			FixLedItems[a].GetComponent<BoxCollider>().enabled=false;
		}
		if(LeditemsIndex<FixLedItems.Length){
			GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
			FixLedItems[LeditemsIndex].GetComponent<BoxCollider>().enabled=true;
			FixLedItems[LeditemsIndex].AddComponent<jellyeffect>();
		}
		if(LeditemsIndex>=FixLedItems.Length){
			GameObject.Find ("random"+Random.Range (1,15)).GetComponent<AudioSource> ().Play ();
			ScrewerActive();
		}
	}

	public void ScrewerActive(){
		GameObject.Find("Screwer").AddComponent<jellyeffect>();
		GameObject.Find("Screwer").AddComponent<dg>();
		GameObject.Find("Screwer").GetComponent<MeshRenderer>().enabled=true;
	}

	/// <summary>
	/// Invoke looks LedDgActive up by name and runs it two seconds later.
	/// </summary>
	public void WaitForLedHang(){Invoke ("LedDgActive",2.0f);}
	public void LedDgActive(){
		GameObject.Find("Screwer").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("HangLed").AddComponent<jellyeffect>();
		GameObject.Find("HangLed").AddComponent<dg>();
		GameObject.Find("HangLed").GetComponent<MeshRenderer>().enabled=true;
		// With a time of 0, LedBoard shrinks to nothing while CompleteStand is scaled up to full
		// size.
		iTween.ScaleTo(GameObject.Find("LedBoard"),iTween.Hash("x",0f,"y",0f,"time",0f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("CompleteStand"),iTween.Hash("x",1f,"y",1f,"time",0f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
	}

	public void endscene(){
		GameObject.Find ("newparend").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("task5").GetComponent<AudioSource>().Play();
		GameObject.Find ("task4").GetComponent<AudioSource>().Play();
		// homeBtn must be assigned in the Inspector, because it is the only object here not looked
		// up by name.
		homeBtn.SetActive (true);
	}

	public void ShowAdHere ()
	{
		// Shows a Chartboost interstitial through AdsManager, then loads the ScrollingBg scene
		// straight away.
		AdsManager.Instance.Show_Chartboost_Interstitial();
		print ("AD CALL HERERERE");
		Application.LoadLevel ("ScrollingBg");

	}
	void nexteffect() {

		GameObject.Find ("next").AddComponent<rightarrow>();
	}
	void next(){
	}
	void Update () {


	}
}

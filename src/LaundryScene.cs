/*
 * Runs the laundry level as a chain of steps, each started by an iTween oncomplete callback, an
 * Invoke delay or a public call from another script. The chemical cap is unlocked, then spun and
 * moved aside, and only then is the chemical made draggable. ChemicalDrop leads to the basket and
 * clothes 6 seconds later, and ActiveMachineBtn arms the start button. BtnOff runs a 3 second
 * wash, and WashComplete reveals Item1 to Item10 and starts DropItemsList, which walks DropItems
 * one at a time up to endscene.
 */
using UnityEngine;

public class LaundryScene : MonoBehaviour {

	/// <summary>
	/// Starts at -1 because DropItemsList increments before use, so the first call selects index 0.
	/// </summary>
	private int DropItemsIndex = -1;
	private int ArrangeitemsIndex = -1;
	private int LeditemsIndex = -1;
    public GameObject[] DropItems;
    public GameObject[] ArrangeItems;
    public GameObject[] FixLedItems;
	/// <summary>
	/// Static so that drop handlers can reach the scene without holding a reference; Start sets it
	/// only when it is null, so a second instance leaves the first one in place.
	/// </summary>
	public static LaundryScene Instance;
    public GameObject homeBtn;
	// Use this for initialization
	void Start () {
		if (Instance == null) {
			Instance = this;
		}
		// Random.Range with integer bounds excludes the upper one, so this plays one of random1 to
		// random14.
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		ChemicalActive ();
	}
	void ChemicalActive()
	{
		GameObject.Find ("ChemicalCap").AddComponent<jellyeffect> ();
		GameObject.Find ("ChemicalCap").GetComponent<tk2dButton>().enabled=true;
	}
	void ChemichalCap()
	{
		iTween.RotateTo(GameObject.Find ("ChemicalCap"), iTween.Hash("z", -1080.0f, "loopType", iTween.LoopType.loop, "time", 0.5f, "easeType", iTween.EaseType.linear));
		// When the cap arrives, iTween calls ChemicalDgActive on this object, so the chemical only
		// becomes draggable once the cap has moved off.
		iTween.MoveTo (GameObject.Find ("ChemicalCap"), iTween.Hash ("x", 7.040f, "y", -0.46f, "delay", 0.0f, "time", 1.0f, "easetype",  iTween.EaseType.easeOutBack,"oncomplete", "ChemicalDgActive", "oncompletetarget", gameObject));
		GameObject.Find ("ChemicalCap").GetComponent<tk2dButton>().enabled=false;
	}
	void ChemicalDgActive()
	{
		GameObject.Find ("Chemical").AddComponent<jellyeffect> ();
		GameObject.Find ("Chemical").AddComponent<dg> ();
	}
	public void ChemicalDrop()
	{
		GameObject.Find ("Chemical").GetComponent<Animator> ().enabled = true;
		ChemicalParticalSystem ();
	}
	void ChemicalParticalSystem()
	{
		// Waits 6 seconds before bringing in the basket, so the chemical Animator enabled in
		// ChemicalDrop plays first.
		Invoke ("ClothBaskitActive", 6.0f);
	}
	void ClothBaskitActive()
	{
		GameObject.Find ("Chemical").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("ClothBaskit"), iTween.Hash ("x", -3.433906f, "y", -2.091602f, "time", 1.0f, "easetype",  iTween.EaseType.easeOutBack, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		GameObject.Find ("Cloths").AddComponent<jellyeffect> ();
		GameObject.Find ("Cloths").AddComponent<dg> ();
	}
	public void ActiveMachineBtn()
	{
		GameObject.Find ("BtnOff").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("BtnOff").AddComponent<jellyeffect> ();
		iTween.Pause (GameObject.Find ("BtnOff"));
		GameObject.Find ("DoorClose").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("DoorOpen").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
	}
	void BtnOff()
	{
		iTween.MoveTo (GameObject.Find ("ClothBaskit"), iTween.Hash ("x", -8.79f, "y", -2.091602f, "time", 1.0f, "easetype",  iTween.EaseType.easeOutBack, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		GameObject.Find ("BtnOff").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("BtnOff").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("BtnOn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("MovingCloth2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		iTween.RotateTo(GameObject.Find ("MovingCloth2"), iTween.Hash("z", -500.0f, "loopType", iTween.LoopType.loop, "time", 0.5f, "easeType", iTween.EaseType.linear));
		// The drum spin loops with no end of its own; WashComplete pauses it and hides it 3
		// seconds later.
		Invoke ("WashComplete", 3.0f);
	}
	void WashComplete()
	{
		iTween.Pause (GameObject.Find ("MovingCloth2"));
		GameObject.Find ("MovingCloth2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("BtnOff").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("BtnOn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("DoorClose").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("DoorOpen").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("WashCmplt").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		for(int i=1;i<=10;i++)
		{
		GameObject.Find ("Item"+i).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}
		DropItemsList ();
	}
	public void DropItemsList()
	{
		DropItemsIndex++;
		// Every collider is switched off first, so only the current entry can take a trigger. With
		// 10 entries, the call from WashComplete sets the index to 0 and enables DropItems[0].
		// Each later call moves on by one, and the eleventh call makes the index 10, enables
		// nothing and runs endscene.
		for (int i=0; i <DropItems.Length; i++) {
			DropItems[i].GetComponent<BoxCollider>().enabled=false;		
		}
		if (DropItemsIndex < DropItems.Length) {
			GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
			DropItems[DropItemsIndex].GetComponent<BoxCollider>().enabled=true;	
			DropItems[DropItemsIndex].AddComponent<niddle>();
		}
		if (DropItemsIndex >= DropItems.Length) {
			endscene();	
		}
	}
	public void endscene()
	{
		GameObject.Find ("newparend").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
	   homeBtn.SetActive(true);
	}
    public void ShowAdHere()
    {
        Loadingpanal.Instance.EnableLoading();
        print("AD CALL HERERERE");
    }
	public void GoToNextLevel()
	{
        Application.LoadLevel("ScrollingBg");
	}
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<rightarrow>();
	}
	// Update is called once per frame
	void Update () {
		
	}
}

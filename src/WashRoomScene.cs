/*
 * Runs the wash-room tasks in sequence and exposes itself through a static Instance so other
 * scripts can advance them. DropItemsList and ArrangeItemsList each step an index through their
 * array, enabling one item's collider at a time. When the drop list runs out, the paper bin tween
 * calls ArrangeItemsList. When the arrange list runs out, DusterActive starts the spot-cleaning
 * chain at Item7. The other *Active methods reveal a tool and make it usable, and endscene plays
 * the finishing effects and shows the home button.
 */
using UnityEngine;

public class WashRoomScene : MonoBehaviour {
	 
    /// <summary>
    /// Assigned only when it is null, so while one instance is alive, later instances do not
    /// replace it.
    /// </summary>
    public static WashRoomScene Instance;
    public GameObject[] DropItems;
    public GameObject[] ArrangeItems;
    public GameObject[] FixLedItems;
    /// <summary>
    /// Indexes start at -1 so the first increment selects element 0.
    /// </summary>
    int DropItemsIndex = -1;
    int ArrangeitemsIndex = -1;
    int LeditemsIndex = -1;

    public GameObject homeBtn;
    // Use this for initialization
    void Start() {
        if (Instance == null)
        {
            Instance = this;
        }
        GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
        DropItemsList();
    }

    /// <summary>
    /// Each call advances one step. With three DropItems, calls one to three enable items 0, 1 and
    /// 2, and the fourth call starts the bin tweens. Calls after that rerun the tweens because the
    /// index keeps rising.
    /// </summary>
    public void DropItemsList() {
        DropItemsIndex++;
        for (var i = 0; i < DropItems.Length; i++)
        {
            // Every item is disabled first, so the previous item stops responding before the
            // current one is enabled.
            DropItems[i].GetComponent<BoxCollider>().enabled = false;
        }
        if (DropItemsIndex < DropItems.Length)
        {
            GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
            DropItems[DropItemsIndex].GetComponent<BoxCollider>().enabled = true;
            DropItems[DropItemsIndex].AddComponent<jellyeffect>();
        }
        if (DropItemsIndex >= DropItems.Length)
        {
            GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
            // Only the PaperBinTop tween names ArrangeItemsList as its oncomplete, so the arrange
            // phase starts once rather than once per moved item.
            iTween.MoveTo(GameObject.Find("PaperBinTop"), iTween.Hash("x", 5.83f, "y", -1.97f, "Delay", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "ArrangeItemsList", "oncompletetarget", gameObject));
            for (int i = 1; i <= 3; i++) {
                // Item1 to Item3 move to the same point as the bin top and have no completion
                // callback.
                iTween.MoveTo(GameObject.Find("Item" + i), iTween.Hash("x", 5.83f, "y", -1.97f, "Delay", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", gameObject));
            }
        }
    }

    public void ArrangeItemsList() {
        ArrangeitemsIndex++;
        for (var i = 0; i < ArrangeItems.Length; i++)
        {
            ArrangeItems[i].GetComponent<BoxCollider>().enabled = false;
        }
        if (ArrangeitemsIndex < ArrangeItems.Length)
        {
            GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
            ArrangeItems[ArrangeitemsIndex].GetComponent<BoxCollider>().enabled = true;
            ArrangeItems[ArrangeitemsIndex].AddComponent<jellyeffect>();
        }
        if (ArrangeitemsIndex >= ArrangeItems.Length)
        {
            GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
            // DusterActive starts the cleaning chain handled by the spot scripts.
            DusterActive();
        }
    }

    public void DusterActive() {
        // Sets Dustr1 to opaque white, which makes it visible.
        GameObject.Find ("Dustr1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
        GameObject.Find ("Dustr1").AddComponent<jellyeffect> ();
		GameObject.Find ("Dustr1").AddComponent<dg>();
        // Item7 is the first spot. Its collider lets Dustr1's contacts begin the fade.
        GameObject.Find("Item7").GetComponent<BoxCollider>().enabled = true;
    }

    public void WallNet()
    {
        GameObject.Find("NetBroom").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
        GameObject.Find("NetBroom").AddComponent<jellyeffect>();
        GameObject.Find("NetBroom").AddComponent<dg>();
        GameObject.Find("NetBroom").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Item20").GetComponent<BoxCollider>().enabled = true;
    }

    public void WallDusterActive()
    {
        GameObject.Find("Dustr2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
        GameObject.Find("Dustr2").AddComponent<jellyeffect>();
        GameObject.Find("Dustr2").AddComponent<dg> ();
        // Like the other tool methods, this sets the tool opaque and adds jellyeffect and dg, then
        // enables its paired item's collider, Item19.
        GameObject.Find("Item19").GetComponent<BoxCollider>().enabled = true;

    }

    public void VaccumActive() {
        GameObject.Find ("Vaccum").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
        GameObject.Find ("Vaccum").AddComponent<jellyeffect> ();
		GameObject.Find ("Vaccum").AddComponent<dg>();
        GameObject.Find("Vaccum").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Item12").GetComponent<BoxCollider>().enabled = true;
    }
    public void MatBrushActive()
    {
        GameObject.Find ("MatBrush").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
        GameObject.Find ("MatBrush").AddComponent<jellyeffect> ();
		GameObject.Find ("MatBrush").AddComponent<dg>();
        // Unlike Vaccum and the duster methods, this enables no paired item collider.
        GameObject.Find("MatBrush").GetComponent<BoxCollider>().enabled = true;
    }

    public void WaiperActive() {
        GameObject.Find ("Waiper").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
        GameObject.Find ("Waiper").AddComponent<jellyeffect> ();
		GameObject.Find ("Waiper").AddComponent<dg>();
        GameObject.Find("Waiper").GetComponent<BoxCollider>().enabled = true;
    }

    public void endscene()
    {
        GameObject.Find("newparend").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
        // homeBtn must be assigned in the Inspector, or this line throws.
        homeBtn.SetActive(true);
    }

    public void ShowAdHere() {
        // Depends on Loadingpanal.Instance being set before this runs.
        Loadingpanal.Instance.EnableLoading();
        print("AD CALL HERERERE");
    }
    void nexteffect()
    {
        GameObject.Find("next").AddComponent<rightarrow>();
    }

    public void GoToNextLevel() {
        // Loads the scene by name, so ScrollingBg must be included in the build's scene list.
        Application.LoadLevel("ScrollingBg");
    }
	// Update is called once per frame
	void Update () {
	
	}

   
}

using UnityEngine;

/// <summary>
/// The level's loading panel: when a room's home button asks for it, the panel shows, an
/// interstitial is asked for, and the room selection loads after a short wait.
/// </summary>
public class Loadingpanal : MonoBehaviour {

	public static Loadingpanal Instance;

	void Start () {
		if(Instance == null)
		{
			Instance = this;
		}
	}

	public void EnableLoading()
	{
		GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		AdsManager.Instance.Show_AdmobInterstitial ();
		Invoke ("LoadLevel", 1f);
	}

	void LoadLevel()
	{
		Application.LoadLevel ("ScrollingBg");
	}
}

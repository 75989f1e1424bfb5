// A plain stand-in of the ad service, not the service: it logs which ad was asked for and shows none.
using UnityEngine;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();

	public void Show_AdmobInterstitial () { MonoBehaviour.print ("ad asked for: AdMob interstitial"); }
	public void Show_Unity_Skippable () { MonoBehaviour.print ("ad asked for: Unity skippable"); }
	public void Show_Chartboost_Interstitial () { MonoBehaviour.print ("ad asked for: Chartboost interstitial"); }
}

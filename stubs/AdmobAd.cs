// Stand-in for the AdMob ad plug-in (AdmobAd): there is no ad service here, so it only logs that an
// interstitial was asked for and never shows an ad.
using UnityEngine;

public class AdmobAd {
	static AdmobAd instance=new AdmobAd();

	public static AdmobAd Instance(){ return instance; }

	public void LoadInterstitialAd(bool testing){ Debug.Log("Interstitial ad loaded"); }
}

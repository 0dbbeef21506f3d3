/*
 * Wraps one AdMob interstitial in a singleton kept across scenes: it loads an ad on startup and
 * reloads after each close or load failure, so a fresh ad is usually ready for the next show.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobAdsController : MonoBehaviour {
	private static AdMobAdsController instance;
	private InterstitialAd interstitial;
	void Awake ()
	{
		if (Instance != null)
		{
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(gameObject);
		instance = this;
		RequestAdMobAds();
	}

	public static AdMobAdsController Instance
	{
		get
		{
			return instance;
		}
	}	

	public void ShowAdMobInterstitials(){
		// When no ad is ready, the call shows nothing and only starts a new load, so the caller
		// must try again later.
		if (interstitial.IsLoaded ()) {
			interstitial.Show();
		}else
		{
			RequestAdMobAds();
		}
	}

	public bool IsLoaded(){
		// Depends on Awake having already created the ad object.
		return interstitial.IsLoaded();
	}

	private void RequestAdMobAds(){
		string adID = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
		// Each load builds a new ad object with its own handlers, so the reload after a close or
		// failure replaces the old one, which is destroyed first.
		if (interstitial != null) interstitial.Destroy();
		interstitial = new InterstitialAd(adID);
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd (request);
	}

	public void HandleInterstitialLoaded(object sender, System.EventArgs args) {
		MonoBehaviour.print ("HandleInterstitialLoaded event received.");
	}

	public void HandleInterstitialClosed(object sender, System.EventArgs args) {
		MonoBehaviour.print ("HandleInterstitialClosed event received.");
		// Starts loading the next ad as soon as this one closes.
		RequestAdMobAds();
	}

	public void HandleInterstitialFailedToLoad(object sender, System.EventArgs args) {
		MonoBehaviour.print ("HandleInterstitialFaiedToLoad event received.");
		RequestAdMobAds();
	}
}

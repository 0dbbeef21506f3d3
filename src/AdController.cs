/*
 * Alternates interstitials between AdMob and Unity Ads from a single instance kept across scenes.
 */
using UnityEngine;

public class AdController : MonoBehaviour {
	private static AdController instance;
	private bool admob;
	public void Awake ()
	{
		if (Instance != null)
		{
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(gameObject);
		instance = this;
		admob = true;
	}

	public static AdController Instance
	{
		get
		{
			return instance;
		}
	}

	public void DisplayAd() {
		// admob marks the preferred network; it flips only when that network shows, so after a
		// fallback the same network is tried first again.
		if (admob) {
			if (AdMobAdsController.Instance.IsLoaded()) {
				admob = false;
				AdMobAdsController.Instance.ShowAdMobInterstitials();				
			} else
			if (UnityAdsController.Instance.IsLoaded()) {
				UnityAdsController.showNormalAd();
			}
		} else {
			if (UnityAdsController.Instance.IsLoaded()) {
				admob = true;
				UnityAdsController.showNormalAd();
			} else
			if (AdMobAdsController.Instance.IsLoaded()) {
				AdMobAdsController.Instance.ShowAdMobInterstitials();
			}
		}
	}
}

// Stand-in for the AdMob SDK: no ad network; a load is answered at the next frame, a shown ad is closed at once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest { public class Builder { public AdRequest Build() => new AdRequest(); } }

	public class InterstitialAd
	{
		public static bool noFill;
		bool loaded;
		public event EventHandler OnAdLoaded, OnAdClosed, OnAdFailedToLoad;

		public InterstitialAd(string unitId) { }
		public bool IsLoaded() => loaded;
		public void Destroy() { loaded = false; OnAdLoaded = OnAdClosed = OnAdFailedToLoad = null; }
		public void LoadAd(AdRequest request)
		{
			PlayerLoop.later += () => {
				loaded = !noFill;
				(loaded ? OnAdLoaded : OnAdFailedToLoad)?.Invoke(this, EventArgs.Empty);
			};
		}
		public void Show()
		{
			Console.WriteLine("AdMob interstitial shows");
			loaded = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}

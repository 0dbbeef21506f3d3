/// <summary>
/// Calls into the hosting app: toggle its banner, show an interstitial.
/// </summary>
public interface IContact {
	void setBannerVisible(bool isVisible);
	void showInterstitialAd();
}

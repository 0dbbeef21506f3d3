/*
 * Forwards banner visibility and interstitial requests to the static IContact, doing nothing while
 * it is null.
 */
using UnityEngine;

public class ARController {
	public static IContact iContact;	

	public ARController() {
	}

	public static void setBannerVisible(bool isVisible){
		if (iContact != null) {
			iContact.setBannerVisible (isVisible);
		}
	}
	public static void showInterstitialAd(){
		if (iContact != null) {
			iContact.showInterstitialAd ();
		}
	}
		

}

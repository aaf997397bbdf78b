/*
 * Shows an interstitial advert, creating the one shared control and setting its listener on the
 * first call only.
 */
using SDK.Api;

public static class AdManager {
	static InterstitialAdControl interstitial;

	public static void ShowAds()
	{
		if (interstitial == null)
		{
			interstitial = new InterstitialAdControl();
			interstitial.setAdListener();
		}
		interstitial.loadAndShowAds("interstitial");
	}
}

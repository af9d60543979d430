// Stand-in for the ads and billing SDK: no ad network and no store here. An interstitial is only
// printed, and the remove-ads purchase answers unpaid unless a test sets paid itself.
using UnityEngine;

public class SDKManager {
	public enum InterstitialAdsType { InterstitialHouseAd }

	static SDKManager instance;
	/// <summary>The store's answer to a purchase; only a test may set it.</summary>
	public bool paid;
	bool adsRemoved;

	public static SDKManager Instance() => instance ??= new SDKManager();

	public void ShowInterstitialAds(InterstitialAdsType type) {
		if (!adsRemoved) Debug.Log("ad " + type);
	}

	public void BuyRemoveAds() {
		adsRemoved = paid;
		Debug.Log(paid ? "remove ads: paid" : "remove ads: not paid");
	}
}

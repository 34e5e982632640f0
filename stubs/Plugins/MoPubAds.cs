// Stands in for the phone plugin's ad service (MoPub): no ads here, each call is logged.
using UnityEngine;

public enum MoPubAdPosition { TopLeft, TopCenter }

public static class MoPubAds
{
	// Placeholder ad-unit ids; the real ones belong to the publisher's ad account.
	public const string _bannerAdUnitId = "banner-ad-unit";
	public const string _interstitialOnSelectionId = "interstitial-on-selection-ad-unit";
	public const string _interstitialOnStartId = "interstitial-on-start-ad-unit";
	public const string _interstitialOnGpEndId = "interstitial-on-gp-end-ad-unit";
	public const string _rewardedOnGpEndId = "rewarded-on-gp-end-ad-unit";

	public static void initBanner(string adUnitId, MoPubAdPosition position) => Debug.Log($"MoPubAds.initBanner {adUnitId} {position}");
	public static void showBanner(string adUnitId) => Debug.Log("MoPubAds.showBanner " + adUnitId);
	public static void hideBanner(string adUnitId) => Debug.Log("MoPubAds.hideBanner " + adUnitId);
	public static void loadAd(string adUnitId) => Debug.Log("MoPubAds.loadAd " + adUnitId);
	public static void showAd(string adUnitId) => Debug.Log("MoPubAds.showAd " + adUnitId);
	public static void addBannerAdUnit(string adUnitId) => Debug.Log("MoPubAds.addBannerAdUnit " + adUnitId);
	public static void addInterstitialAdUnit(string adUnitId) => Debug.Log("MoPubAds.addInterstitialAdUnit " + adUnitId);
	public static void initMoPubPlugin() => Debug.Log("MoPubAds.initMoPubPlugin");
	public static void showLogs(bool show) => Debug.Log("MoPubAds.showLogs " + show);
	public static void initializeRewardVideo(string adUnitId) => Debug.Log("MoPubAds.initializeRewardVideo " + adUnitId);
	public static void requestRewardVideo(string adUnitId) => Debug.Log("MoPubAds.requestRewardVideo " + adUnitId);
	public static void showRewardVideo(string adUnitId) => Debug.Log("MoPubAds.showRewardVideo " + adUnitId);
	public static void initNativeAd(int width, int height, int x, int y, NativeAds.GRAVITY gravity) => Debug.Log($"MoPubAds.initNativeAd {width} {height} {x} {y} {gravity}");
	public static void ShowNativeAd() => Debug.Log("MoPubAds.ShowNativeAd");
	public static void HideNativeAd() => Debug.Log("MoPubAds.HideNativeAd");
}

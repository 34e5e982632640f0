/*
 * Bridges game code to an Android Java plugin and to static wrappers for ads, local notifications,
 * analytics, in-app purchases and Play Games services. Awake binds the Java singleton on Android,
 * registers the banner and interstitial ad units, starts the ad plugin and schedules a
 * notification, guarded by a static flag so that setup runs once per process. Most public methods
 * forward to a wrapper using fixed ad unit ids held on MoPubAds. The native ad callbacks log, then
 * raise static events, so listeners can subscribe without a reference to this component.
 */
using UnityEngine;

public class OziPlugin : MonoBehaviour
{

	/// <summary>
	/// Static and shared by every instance; pluginObject stays null on any platform other than
	/// Android.
	/// </summary>
	public static AndroidJavaClass pluginClass;
	public static AndroidJavaObject pluginObject = null;

	/// <summary>
	/// Static, so a second instance, for example after a scene reload, skips ad unit registration
	/// and notification scheduling; it is never reset.
	/// </summary>
	private static bool PluginIntitalized = false;

	//Native Ad Events
	public static event System.Action onPopulateAppInstallAdLoadedEvent;
	public static event System.Action onPopulateContentAdLoadedEvent;
	
	public static event System.Action NativeonAdLoadedEvent;
	public static event System.Action NativeonAdFailedToLoadEvent;
	public static event System.Action NativeonAdOpenedEvent;
	public static event System.Action NativeonAdLeftApplicationEvent;
	public static event System.Action NativeonAdClosedEvent;
	
	
	void Awake ()
	{
		// Runs before the platform check, so the notification singleton is created on every
		// platform.
		NotificationManager.Instance ();

		if (Application.platform == RuntimePlatform.Android) {
			pluginClass = new AndroidJavaClass ("com.plugin.firebase.OziPlugin");
			if (pluginClass != null) {
				pluginObject = pluginClass.CallStatic<AndroidJavaObject> ("instance");
				// The Java side is given the name "GooglePlugin" as its callback listener, then
				// the current Unity activity as its context.
				pluginObject.Call ("SetUnityCallbackListener", "GooglePlugin");
				AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject unityActivity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
				pluginObject.Call ("setMainContext", unityActivity);
				pluginObject.Call ("setIsUnityBuild", true);
			}
		}
		

		// Setup is skipped only in the macOS editor, so it also runs in other editors. Ad units
		// are added before initMoPubPlugin is called.
		if (Application.platform != RuntimePlatform.OSXEditor && !PluginIntitalized) {
			MoPubAds.addBannerAdUnit  (MoPubAds._bannerAdUnitId);
			MoPubAds.addInterstitialAdUnit  (MoPubAds._interstitialOnStartId);
			MoPubAds.addInterstitialAdUnit (MoPubAds._interstitialOnGpEndId);

			MoPubAds.initMoPubPlugin ();
			MoPubAds.showLogs (true);

			RegisterNotification ();

			PluginIntitalized = true;
		}
	}


	public void CreatBanner ()
	{
		// The banner is placed top-left and must be created here before ShowBanner or HideBanner
		// act on that unit id.
		MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
	}

	public void ShowBanner ()
	{
		MoPubAds.showBanner (MoPubAds._bannerAdUnitId);
	}

	public void HideBanner ()
	{
		MoPubAds.hideBanner (MoPubAds._bannerAdUnitId);
	}


	public void LoadGPAd ()
	{
		// Uses the game-play-end interstitial id, which is separate from the on-start unit loaded
		// by LoadInterstitital.
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
	}

	public void ShowGPAd ()
	{
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
	}


	public void LoadInterstitital ()
	{
		MoPubAds.loadAd (MoPubAds._interstitialOnStartId);
	}

	public void ShowInterstitital ()
	{
		MoPubAds.showAd (MoPubAds._interstitialOnStartId);
	}
	
	/// <summary>
	/// Init, request and show all use the same rewarded id, so call them in that order.
	/// </summary>
	public void InitRewardedVideoAd ()
	{
		Debug.Log ("*** Unity ***  Init Rewarded Ads ");
		MoPubAds.initializeRewardVideo(MoPubAds._rewardedOnGpEndId);
	}
	
	
	public void LoadRewardedVideo ()
	{
		Debug.Log ("*** Unity ***  Fetching Rewarded Ads ");
		MoPubAds.requestRewardVideo(MoPubAds._rewardedOnGpEndId);
	}
	
	public void ShowRewardedVideo ()
	{
		MoPubAds.showRewardVideo(MoPubAds._rewardedOnGpEndId);
		Debug.Log ("*** Unity ***  Showing Rewarded Ads ");
	}


	// Use this for initialization
	void Start ()
	{
 
      }

	public void RegisterNotification ()
	{
		NotificationManager.Instance().SetCaptian("SWAT Team Strike Vegas Casino");
      // Scheduled from the current time and repeating at twice INTERVAL_EVERY_DAY; since Awake
      // guards it, this runs once per process.
      NotificationManager.Instance ().RegisterNotification (new NotificationManager.NotificationTime (System.DateTime.Now),
		                                                      NotificationManager.INTERVAL_EVERY_DAY * 2,
		                                                      true,
		                                                      "Come On, Lets kill some gangsters !!");
	}

	public void LogEvent ()
	{
		Debug.Log ("Login Google Analytics Event");
		// Sends the same literal name, category and label with value 1 on every call.
		GoogleAnalyticsV4.getInstance ().LogEvent ("<Event_Name>", "<Event_Category>", "<Event Label>", 1);
	}

	public void LogScreen (string Screen)
	{
		Debug.Log ("Login Google Analytics Event");
		GoogleAnalyticsV4.getInstance ().LogScreen (Screen);
	}


	public void InitNativeAd ()
	{
		// Fixed numeric arguments with top gravity; ShowNativeAd and HideNativeAd act on the ad
		// set up here.
		MoPubAds.initNativeAd (350, 150, 0, 100, NativeAds.GRAVITY.GRAVITY_TOP);
	}

	public void ShowNativeAd ()
	{
		MoPubAds.ShowNativeAd ();
	}

	public void HideNativeAd ()
	{
		MoPubAds.HideNativeAd ();
	}



	
	public void onPopulateAppInstallAdLoaded()
	{
		Debug.Log ("***** UnitySendMessage ****** onPopulateAppInstallAdLoaded");
		// NativeAds loads its content before subscribers are notified; onPopulateContentAdLoaded
		// below follows the same order.
		NativeAds.Instance ().LoadAdContent();
		if (onPopulateAppInstallAdLoadedEvent != null) {
			onPopulateAppInstallAdLoadedEvent ();
		}
	}
	
	public void onPopulateContentAdLoaded()
	{
		Debug.Log ("***** UnitySendMessage ****** onPopulateContentAdLoaded");
		NativeAds.Instance ().LoadAdContent();
		if (onPopulateContentAdLoadedEvent != null) {
			onPopulateContentAdLoadedEvent ();
		}
	}

	
	public void NativeonAdLoaded()
	{
		Debug.Log ("***** UnitySendMessage ****** NativeonAdLoaded");
		if (NativeonAdLoadedEvent != null) {
			NativeonAdLoadedEvent ();
		}
	}
	
	/// <summary>
	/// errorCode appears in neither the log nor the event, because the event takes no arguments.
	/// </summary>
	public void NativeonAdFailedToLoad(string errorCode)
	{
		Debug.Log ("***** UnitySendMessage ****** NativeonAdFailedToLoad");
		if (NativeonAdFailedToLoadEvent != null) {
			NativeonAdFailedToLoadEvent ();
		}
	}
	
	public void NativeonAdOpened()
	{
		Debug.Log ("***** UnitySendMessage ****** NativeonAdOpened");
		if (NativeonAdOpenedEvent != null) {
			NativeonAdOpenedEvent ();
		}
	}
	
	public void NativeonAdLeftApplication()
	{
		Debug.Log ("***** UnitySendMessage ****** NativeonAdLeftApplication");
		if (NativeonAdLeftApplicationEvent != null) {
			NativeonAdLeftApplicationEvent ();
		}
	}
	
	public void NativeonAdClosed()
	{
		Debug.Log ("***** UnitySendMessage ****** NativeonAdClosed");
		if (NativeonAdClosedEvent != null) {
			NativeonAdClosedEvent ();
		}
	}



	public void QueryInventory ()
	{
		// The purchase methods only forward; results come back through the two event methods
		// below.
		IAPPlugin.QueryInventory ();
	}

	public void BuyProduct (string skuId)
	{
		IAPPlugin.BuyProduct (skuId);
	}

	public void RestorePurchases ()
	{
		IAPPlugin.RestorePurchases ();
	}
	public void setDebuggingEnabled (bool isEnabled)
	{
		IAPPlugin.setDebuggingEnabled (isEnabled);
	}
	/// <summary>
	/// Only logs the SKU, category and value; nothing else is recorded here.
	/// </summary>
	public void PurchaseSuccessfullEvent (string categoryName , string skuId , float value)
	{
		Debug.Log ("*** Unity *** " + this.name + "  *** PurchaseSuccessfullEvent  { SkuId: " + skuId + " } : { CategoryName: " + categoryName + " } : { Value: " + value + " }");
	}

	public void RestorePurchaseSuccessfullEvent (string categoryName, string skuId, float value)
	{
		Debug.Log ("*** Unity *** " + this.name + "  *** RestorePurchaseSuccessfullEvent  { SkuId: " + skuId + " } : { CategoryName: " + categoryName + " } : { Value: " + value + " }");
	}

	public void GoogleSignIn ()
	{
		GooglePlayCenterWrapper.beginSignIn ();
	}
	
	public void ShowLeaderboard (string leaderboardId)
	{
		// When not signed in, sign-in is begun and showLeaderboard is called right away without
		// waiting for the sign-in to finish.
		if (isGoogleSignedIn ())
		    GooglePlayCenterWrapper.showLeaderboard (leaderboardId);
		else {
		    GoogleSignIn ();
		    GooglePlayCenterWrapper.showLeaderboard (leaderboardId);
		}
	}

	public void ShowAchievements ()
	{
		GooglePlayCenterWrapper.showAchievements ();
	}


	public void UnlockAchievement ()
	{
		GooglePlayCenterWrapper.unlockAchievement (GameAchievementAndroid.firstach);
	}

	/// <summary>
	/// Static, so it can be called without an instance; it always submits to the one fixed
	/// leaderboard.
	/// </summary>
	public static void SubmitScore (int score)
	{
 
	    GooglePlayCenterWrapper.submitScore (GameLeaderboardAndroid.leaderboard_mafia_crime_city_police_squad, score);
      }

	public bool isGoogleSignedIn ()
	{
		return GooglePlayCenterWrapper.isSignedIn ();
	}
}

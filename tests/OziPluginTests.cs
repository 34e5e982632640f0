/*
 * Creates GooglePlugin objects and checks what the ad, analytics, store and leaderboard calls
 * write to the log. A private static flag keeps setup to once per process, so tests counting setup
 * calls clear it through reflection first.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class OziPluginTests : EngineTest
{
	// As the engine sets up the scene's GooglePlugin object: Awake runs when the component is added.
	static GameObject Plugin()
	{
		var plugin = new GameObject("GooglePlugin");
		plugin.AddComponent<OziPlugin>();
		return plugin;
	}

	static void ForgetSetup()
	{
		// Clears the flag OziPlugin sets after its one-time setup, so the next Awake sets up
		// again.
		typeof(OziPlugin).GetField("PluginIntitalized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
	}

	/// <summary>
	/// Splitting on the text gives one more piece than matches: two matches split into three.
	/// </summary>
	static int Count(string log, string text) => log.Split(text).Length - 1;

	[Fact]
	public void AwakeSetsUpAdUnitsOncePerProcessAndHooksJavaOnlyOnAndroid()
	{
		ForgetSetup();
		// Two plugins set up once, adding three ad units; the Java listener is hooked only on
		// Android, even after setup is done.
		Plugin();
		Plugin();
		Assert.Equal(1, Count(Log, "MoPubAds.initMoPubPlugin"));
		Assert.Equal(1, Count(Log, "NotificationManager.RegisterNotification"));
		Assert.Equal(3, Count(Log, "MoPubAds.add"));
		Assert.DoesNotContain("SetUnityCallbackListener", Log);

		Application.platform = RuntimePlatform.Android;
		Plugin();
		Assert.Contains("com.plugin.firebase.OziPlugin.instance.SetUnityCallbackListener(GooglePlugin)", Log);

		// In the editor setup is skipped even with the flag cleared.
		ForgetSetup();
		Application.platform = RuntimePlatform.OSXEditor;
		Plugin();
		Assert.Equal(1, Count(Log, "MoPubAds.initMoPubPlugin"));
	}

	[Fact]
	public void AdsReachMoPubAndNativeCallbacksRaiseTheirEvents()
	{
		var plugin = Plugin();
		int loaded = 0, failed = 0;
		Action onLoaded = () => loaded++, onFailed = () => failed++;
		OziPlugin.onPopulateContentAdLoadedEvent += onLoaded;
		OziPlugin.NativeonAdFailedToLoadEvent += onFailed;
		plugin.SendMessage("ShowGPAd");
		plugin.SendMessage("onPopulateContentAdLoaded");
		plugin.SendMessage("NativeonAdFailedToLoad", "3");
		// The events are static, so the handlers are removed before the test ends.
		OziPlugin.onPopulateContentAdLoadedEvent -= onLoaded;
		OziPlugin.NativeonAdFailedToLoadEvent -= onFailed;
		Assert.Contains("MoPubAds.showAd " + MoPubAds._interstitialOnGpEndId, Log);
		Assert.Contains("NativeAds.LoadAdContent", Log);
		Assert.Equal((1, 1), (loaded, failed));
	}

	[Fact]
	public void BuyProductBuysNothing()
	{
		Plugin().SendMessage("BuyProduct", "coins_100");
		Assert.Contains("IAPPlugin.BuyProduct coins_100: not bought", Log);
		Assert.DoesNotContain("PurchaseSuccessfullEvent", Log);
	}

	[Fact]
	public void AnalyticsReachGoogleAnalytics()
	{
		var plugin = Plugin();
		plugin.SendMessage("LogEvent");
		plugin.SendMessage("LogScreen", "Menu");
		Assert.Contains("GoogleAnalyticsV4.LogEvent <Event_Name> <Event_Category> <Event Label> 1", Log);
		Assert.Contains("GoogleAnalyticsV4.LogScreen Menu", Log);
	}

	[Fact]
	public void ShowLeaderboardSignsInFirstOnlyWhenSignedOut()
	{
		var plugin = Plugin();
		// Signed out, a leaderboard signs in first; signed in, it opens directly, and a submitted
		// score goes to the leaderboard in GameLeaderboardAndroid.
		plugin.SendMessage("ShowLeaderboard", "board");
		Assert.True(Log.IndexOf("beginSignIn") < Log.IndexOf("showLeaderboard board"));
		Assert.Equal(1, Count(Log, "beginSignIn"));

		GooglePlayCenterWrapper.signedIn = true;
		plugin.SendMessage("ShowLeaderboard", "board");
		OziPlugin.SubmitScore(42);
		Assert.Equal(1, Count(Log, "beginSignIn"));
		Assert.Equal(2, Count(Log, "showLeaderboard board"));
		Assert.Contains("submitScore " + GameLeaderboardAndroid.leaderboard_mafia_crime_city_police_squad + " 42", Log);
	}
}

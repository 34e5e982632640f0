// Stands in for the phone plugin's Play Games service: there is no account here, so it stays signed
// out; only a test sets signedIn.
using UnityEngine;

public static class GooglePlayCenterWrapper
{
	internal static bool signedIn;

	public static void beginSignIn() => Debug.Log("GooglePlayCenterWrapper.beginSignIn: no account here");
	public static bool isSignedIn() => signedIn;
	public static void showLeaderboard(string leaderboardId) => Debug.Log("GooglePlayCenterWrapper.showLeaderboard " + leaderboardId);
	public static void showAchievements() => Debug.Log("GooglePlayCenterWrapper.showAchievements");
	public static void unlockAchievement(string achievementId) => Debug.Log("GooglePlayCenterWrapper.unlockAchievement " + achievementId);
	public static void submitScore(string leaderboardId, long score) => Debug.Log($"GooglePlayCenterWrapper.submitScore {leaderboardId} {score}");
}

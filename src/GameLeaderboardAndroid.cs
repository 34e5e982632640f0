/// <summary>
/// Play Games leaderboard IDs. Placeholder: the real IDs come from the game's Play Console entry.
/// </summary>
public static class GameLeaderboardAndroid
{
	public const string leaderboard_mafia_crime_city_police_squad = "leaderboard-placeholder";
}

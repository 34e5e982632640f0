/// <summary>
/// Play Games achievement IDs. Placeholder: the real IDs come from the game's Play Console entry.
/// </summary>
public static class GameAchievementAndroid
{
	public const string firstach = "achievement-first-placeholder";
}

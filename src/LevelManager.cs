/*
 * Activates the opponent for the saved level, makes it the player's target and links its
 * EnemyColliders to the tap meter.
 */
using Invector.CharacterController;
using UnityEngine;

public class LevelManager : MonoBehaviour
{
	private int level;

	public GameObject Player;

	public KOTap ko_tap_enemyCollider;

	public GameObject[] Opponents;

	private void Start()
	{
		MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
		level = PlayerPrefs.GetInt("levelNumber");
		// Level 0 picks the opponent by the saved PlayerId, while level N uses Opponents[N - 1],
		// so level 3 uses index 2.
		if (level == 0)
		{
			Player.GetComponent<vThirdPersonController>().Enemy = Opponents[PlayerPrefs.GetInt("PlayerId")].transform;
			Opponents[PlayerPrefs.GetInt("PlayerId")].SetActive(true);
			ko_tap_enemyCollider._enemyColliders = Opponents[PlayerPrefs.GetInt("PlayerId")].GetComponent<EnemyColliders>();
		}
		else
		{
			Player.GetComponent<vThirdPersonController>().Enemy = Opponents[level - 1].transform;
			Opponents[level - 1].SetActive(true);
			ko_tap_enemyCollider._enemyColliders = Opponents[level - 1].GetComponent<EnemyColliders>();
		}
	}
}

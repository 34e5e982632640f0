/*
 * Runs the in-level pause and result screens. Each frame, Update polls the static GamePlayValues
 * flags. On pause, completion or failure it freezes time and shows the matching panel with the
 * cash total from PlayerPrefs, and on completion it also saves level progress. isMessageShown
 * latches so each state is handled once. The button handlers clear the shared flags and restore
 * the time scale, then resume play or load a scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINController : MonoBehaviour {

	public Sprite[] musicImages;
	public GameObject gamePaused;
	public GameObject levelCompleted;
	public GameObject levelFailed;
	public GameObject gamePlay;
	public GameObject statmentPanel;
	public Text scoreText;
	public Text pausedScoreText;
	public Text failedScoreText;
	public Text completedScoreText;

	/// <summary>
	/// Re-read from PlayerPrefs each time a panel opens, so the value shown is the current saved
	/// cash, not the value from Start.
	/// </summary>
	int scoreValue;

	int unLockedLevels;
	int levelNo;

	/// <summary>
	/// While this is true, Update skips all three branches, so the ads and PlayerPrefs writes run
	/// once per state; every handler except OnPauseClick clears it.
	/// </summary>
	bool isMessageShown = false;
	/// <summary>
	/// Set only by OnPauseClick; it gates the paused score text and the interstitial shown when
	/// leaving through menu or restart.
	/// </summary>
	bool isPaused = false;
	/// <summary>
	/// Marks that Update already advanced levelNumber, so OnRestartClick can step it back.
	/// </summary>
	bool isCompleted = false;

	public GameObject gameManager;
	void Start () 
	{
		MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);

		// Resets time in case the previous scene was left frozen by a panel.
		Time.timeScale = 1;

		unLockedLevels = PlayerPrefs.GetInt("unlockedLevels");
		levelNo 	   = PlayerPrefs.GetInt("levelNumber");
		scoreValue = PlayerPrefs.GetInt("PlayerTotalCash");
		scoreText.text = scoreValue.ToString ();
	}


	void Update () 
	{
		// Branch order sets priority: pause, then completed, then failed; only the first true flag
		// is handled, and the latch blocks the rest until a handler clears it.
		if(GamePlayValues.isGamePaused == true && !isMessageShown)
		{
			statmentPanel.SetActive(false);
			isMessageShown = true;
			Time.timeScale = 0;

			scoreValue = PlayerPrefs.GetInt("PlayerTotalCash");
			if(isPaused == true)
			{
				pausedScoreText.text = scoreValue.ToString ();
			}
			gamePlay.SetActive(false);
			gamePaused.SetActive(true);
		}
		else if(GamePlayValues.islevelCompleted == true && !isMessageShown )
		{
			MoPubAds.showBanner(MoPubAds._bannerAdUnitId);
			statmentPanel.SetActive(false);
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
			isMessageShown = true;
			Time.timeScale = 0;
			isCompleted = true;

			scoreValue = PlayerPrefs.GetInt("PlayerTotalCash");
			completedScoreText.text = "$" + scoreValue.ToString ();

			levelCompleted.SetActive(true);

			// Keeps the highest finished level: stored 3 with levelNo 5 becomes 5; stored 7 stays
			// 7.
			if(PlayerPrefs.GetInt("CompleteLevel") < levelNo)
				PlayerPrefs.SetInt("CompleteLevel",levelNo);

			// Advances progress at once: levelNo 4 saves levelNumber 5, and raises unlockedLevels
			// to 5 if it was lower.
			PlayerPrefs.SetInt("levelNumber",levelNo + 1);	
			if(levelNo + 1 > unLockedLevels)
			{
				PlayerPrefs.SetInt("unlockedLevels",levelNo + 1);
			}
		}
		else if(GamePlayValues.isLevelFailed == true && !isMessageShown)
		{
			MoPubAds.showBanner(MoPubAds._bannerAdUnitId);
			statmentPanel.SetActive(false);
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
			isMessageShown = true;
			Time.timeScale = 0;

			scoreValue = PlayerPrefs.GetInt("PlayerTotalCash");
			failedScoreText.text = "$" + scoreValue.ToString ();

			levelFailed.SetActive(true);
		}
	}
	public void OnMenuClick()
	{
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.islevelCompleted = false;

		if(isPaused == true)
		{
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		}
		isCompleted = false;
		isPaused = false;
		isMessageShown = false;
		Time.timeScale = 1.0f;
		gamePaused.SetActive(false);
		levelFailed.SetActive(false);
		levelCompleted.SetActive(false);
		Application.LoadLevelAsync("UIMainMenu");
	}
	public void OnRestartClick()
	{
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.islevelCompleted = false;

		if(isPaused == true)
		{
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		}
		if(isCompleted == true)
		{
			// Reads back the advanced number (levelNo + 1) and subtracts one so the same level
			// replays; unlockedLevels is not lowered.
			levelNo = PlayerPrefs.GetInt("levelNumber");
			PlayerPrefs.SetInt("levelNumber",levelNo - 1);
		}
		isCompleted = false;
		isPaused = false;
		isMessageShown = false;
		Time.timeScale = 1.0f;
		gamePaused.SetActive(false);
		levelFailed.SetActive(false);
		levelCompleted.SetActive(false);
		gamePlay.SetActive(true);
		Application.LoadLevelAsync(Application.loadedLevel);
	}
	/// <summary>
	/// Hides only the pause panel, with no scene load; the cached level values from Start stay as
	/// they were.
	/// </summary>
	public void OnResumeClick()
	{
		isCompleted = false;
		isPaused = false;
		isMessageShown = false;
		Time.timeScale = 1.0f;
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.islevelCompleted = false;
		gamePaused.SetActive(false);
		gamePlay.SetActive(true);
	}
	public void OnMoreGamesClick()
	{
		Application.OpenURL ("market://search?q=pub:Example+Game+Works");
	}
	/// <summary>
	/// levelNumber was already advanced in Update, so this only clears state before loading level
	/// selection.
	/// </summary>
	public void OnNextClick()
	{
		PlayerPrefs.SetInt ("Menu", 0);
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.islevelCompleted = false;
		isMessageShown = false;
		isCompleted = false;
		Time.timeScale = 1.0f;
		levelNo = PlayerPrefs.GetInt("levelNumber");
		Application.LoadLevelAsync("UILevelSelection");
	}
	/// <summary>
	/// Clears the state flags and the latch only; time scale and panels are left as they are.
	/// </summary>
	public void OnNextVideoClick()
	{
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.islevelCompleted = false;
		isMessageShown = false;
		isCompleted = false;
	}
	/// <summary>
	/// Only sets flags; the pause panel appears when Update next sees isGamePaused.
	/// </summary>
	public void OnPauseClick()
	{
		GamePlayValues.isGamePaused = true;
		isPaused = true;
		isCompleted = false;
	}
}

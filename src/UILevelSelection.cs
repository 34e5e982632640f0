/*
 * Drives the level selection screen from values saved in PlayerPrefs. Start reads and clamps the
 * unlocked count to 1 through 5, then updates each level button's Lock and Complete markers. A
 * level click either saves the chosen level and opens its panel and player, or shows the lock
 * panel. Quick fight saves level 0 and a random player. The back handlers use the mode flag to
 * choose whether to reopen the mode panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UILevelSelection : MonoBehaviour {

	int oldLevel = -1;
	public GameObject levelsSelection;
	public int totalLevels;
	public bool isLevelClicked = false;
	public GameObject loadingScreen;
	int unLockedLevels;
	int levelNo;
	public GameObject Lockpanel;
	public GameObject[] Panels;
	public GameObject[] Players;
	public GameObject Can1;
	public GameObject Can2;
	public GameObject MOdePanel;
	public GameObject b1;
	public GameObject b2;
	public Text Name;
	int levelComplete=1;
	bool mode;

	void Start () {
		Name.text = PlayerPrefs.GetString("Name");
		mode= true;
		Lockpanel.SetActive(false);
		if (PlayerPrefs.GetInt("Menu")==1) {
			MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
		}

		// Completed count defaults to 0, so no Complete markers show on first run.
		levelComplete = PlayerPrefs.GetInt("CompleteLevel",0);
		unLockedLevels = PlayerPrefs.GetInt("unlockedLevels");
		Debug.Log("-------------------   "+unLockedLevels);
		if (unLockedLevels <= 0) {
			PlayerPrefs.SetInt("unlockedLevels", 1);
		} else if (unLockedLevels > 5) {
			PlayerPrefs.SetInt("unlockedLevels", 5);
		}
		// Reread after clamping. For example, a stored 0 becomes 1 and a stored 7 becomes 5.
		unLockedLevels = PlayerPrefs.GetInt("unlockedLevels");
		
		// Starts at child 1, so only children 1 to unlockedLevels-1 lose their Lock. With 3
		// unlocked, children 1 and 2 are cleared.
		for (int i =1; i < unLockedLevels; i++) {
			levelsSelection.transform.GetChild(i).Find("Lock").gameObject.SetActive(false);
		}
		for (int i = 0; i < levelComplete; i++) {
			levelsSelection.transform.GetChild(i).Find("Complete").gameObject.SetActive(true);
		}
		
	}
	void Update () {


	}
	
	/// <summary>
	/// levelNo is 1-based: child levelNo-1 holds its button, while Panels and Players use levelNo
	/// directly.
	/// </summary>
	public void OnLevelClick (int levelNo){

		mode=true;
		isLevelClicked = false;
		// The highlight is set before the unlock check, so locked levels also show as selected.
		levelsSelection.transform.GetChild (levelNo-1).Find ("Selected").gameObject.SetActive (true);
		if ((oldLevel == -1) || (oldLevel != levelNo)) {
			if (oldLevel > -1) {
				levelsSelection.transform.GetChild (oldLevel-1).Find ("Selected").gameObject.SetActive (false);
			}
			oldLevel = levelNo;
		}

		if (levelNo <= unLockedLevels) {

			isLevelClicked = true;
			PlayerPrefs.SetInt("levelNumber", levelNo);
			Panels[levelNo].SetActive(true);
			Players[levelNo].SetActive(true);
			Can1.SetActive(false);
		} else {
			Lockpanel.SetActive(true);
		}
	}

	public void OnNextClick () {
		isLevelClicked = false;
		loadingScreen.SetActive(true);
		Application.LoadLevel("GP");
	}

	public void OnBackClick () {
		Application.LoadLevel("UIMainMenu");
	}
	public void QuickFight()
	{
		mode=false;
		PlayerPrefs.SetInt("levelNumber", 0);
		// The integer Range excludes 5, giving 0 to 4, which maps to Panels and Players indices 1
		// to 5.
		int stageToplay= UnityEngine.Random.Range(0,5);
		PlayerPrefs.SetInt("PlayerId", stageToplay);
		Panels[stageToplay+1].SetActive(true);
		Players[stageToplay+1].SetActive(true);
		Can1.SetActive(false);
	}
	public void OnBackClickArrowVs()
	{
		b1.SetActive (false);
		b2.SetActive (false);

		// Level path (mode true) keeps the mode panel hidden; quick fight returns to it.
		if (mode) {
			MOdePanel.SetActive (false);
		} else {
			MOdePanel.SetActive (true);
		}
		Can1.SetActive(true);
		// Clears indices 1 to 5, which covers every panel and player that OnLevelClick and
		// QuickFight can open.
		for(int i= 1 ; i<6 ; i++)
		{
		Panels[i].SetActive(false);
		Players[i].SetActive(false);
		}
	}
	public void BackArrowLevel()
	{
		b1.SetActive (false);
		b2.SetActive (false);
		MOdePanel.SetActive (true);
	}
}

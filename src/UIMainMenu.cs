/*
 * Main menu that sets up MoPub ads and handles play, store links and the exit confirmation.
 * Setting Menu to 1 in Start makes the level selection screen show its interstitial.
 */
using UnityEngine;

public class UIMainMenu : MonoBehaviour {

	public GameObject exitPanel;
	public GameObject rateUsPanel;
	public GameObject gamePanel;

	void Awake(){
		// The banner is created and the interstitial loaded in Awake, so both are ready before
		// Start shows the banner.
		MoPubAds.initBanner(MoPubAds._bannerAdUnitId, (MoPubAdPosition.TopCenter));
		
		
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);	
	}
	void Start () {

		MoPubAds.showBanner(MoPubAds._bannerAdUnitId);
		PlayerPrefs.SetInt ("Menu",1);
	}
	
	// Update is called once per frame
	void Update () {
		
		// GetKey is true on every frame the key is held, so the ad call repeats while Escape stays
		// down.
		if (Input.GetKey (KeyCode.Escape)) {
			MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
			gamePanel.SetActive(false);
			exitPanel.SetActive(true);
			
		}
	}

	public void OnPlayClick (){

		Application.LoadLevel ("UILevelSelection");
	}

	public void OnMoreGamesClick () {
		Application.OpenURL("market://search?q=pub:Sample+Game+Studio");
	}
	public void OnRateUsClick () {
		// The flag is saved before the store page opens.
		PlayerPrefs.SetInt("isRateUsDone",1);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.samplegame");
	}
	public void OnExitClick () {
		
		gamePanel.SetActive(false);
		exitPanel.SetActive(true);
	}
	public void OnNoClick () {
		
		exitPanel.SetActive(false);
		gamePanel.SetActive(true);
	}
	public void OnYesClick () {
		Application.Quit();
	}
}

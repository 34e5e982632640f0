/*
 * Shows the first tutorial line; abcdef saves a non-empty name with a played flag, then loads the
 * main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class tutorialManage : MonoBehaviour {
	public GameObject[] tutorialLine;
	public InputField inputField;
	private string Name;
	// Use this for initialization
	void Start () {
		tutorialLine [0].SetActive (true);
	}
	public void abcdef()
	{
		if (inputField.text != string.Empty) 
		{
			Name = inputField.text;
			PlayerPrefs.SetString ("Name", Name);
			PlayerPrefs.SetInt ("Played", 1);
			Application.LoadLevel ("UIMainMenu");
		}
	}
}

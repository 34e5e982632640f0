using UnityEngine;
using System.Collections;

public class UISplashScreen : MonoBehaviour {
	
	void Awake() 
	{
	}
	void Start () 
	{
		StartCoroutine(NextScene(0.01f));
    }
	void Update () 
    {
	}
	/// <summary>
	/// The short wait lets the first frame draw before the scene loads.
	/// </summary>
	IEnumerator NextScene(float waitTime) 
	{
		Debug.Log("I am in this method");
		yield return new WaitForSeconds(waitTime);

		// check for given key in PlayerPrefs
		if (PlayerPrefs.HasKey("Played") == false)      //if not found then it is 1st time launch
		{
			Application.LoadLevel("tutorial");
		}
		else
		{
			Application.LoadLevel("UIMainMenu");

		}


	}
}

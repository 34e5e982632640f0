/*
 * Runs the pre-fight intro. After tt seconds it swaps the entrance objects for gameplay, flashes
 * the fight text with a bell, and only then enables the opponent's AIBoxer, which Start disables.
 * skip() does the same at once, and warmUp and ente drive the entrance Animator.
 */
using UnityEngine;
using System.Collections;

public class enter : MonoBehaviour {

	public GameObject entery,Gp,FightTxt,Opposite;
	public float tt=18;
	public AudioClip bell;
	private AudioSource audio;
	public GameObject skipPanel;
	public Animator enterBoxer;

	// Use this for initialization
	void Start () {
		StartCoroutine("wait" );
		audio = GetComponent<AudioSource> ();
		Opposite.GetComponent<AIBoxer> ().enabled = false;
		// The skip key is written only when an intro finishes, so the skip panel appears only once
		// an intro has run through.
		if (PlayerPrefs.HasKey ("skip")) {
						skipPanel.SetActive (true);
				}
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds (tt);
		Gp.SetActive(true);
		entery.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		FightTxt.SetActive (true);
		audio.PlayOneShot (bell);
		yield return new WaitForSeconds (0.5f);
		FightTxt.SetActive (false);
		Opposite.GetComponent<AIBoxer> ().enabled = true;
		PlayerPrefs.SetInt ("skip", 1);
	}
	public void warmUp()
	{
		enterBoxer.SetBool ("warmUp", true);
		StartCoroutine (endWarmUp ());
	}

	public void ente()
	{
			enterBoxer.SetBool("Enter",true);
	}
	IEnumerator endWarmUp()
	{
		yield return new WaitForSeconds (1f);
		enterBoxer.SetBool ("warmUp", false);
	}
	public void skip()
	{
		// This stops wait, so the bell does not ring twice, and it also cancels endWarmUp.
		StopAllCoroutines ();
		Gp.SetActive (true);
		entery.SetActive (false);
		FightTxt.SetActive (true);
		audio.PlayOneShot (bell);
		FightTxt.SetActive (false);
		Opposite.GetComponent<AIBoxer> ().enabled = true;
	}
}

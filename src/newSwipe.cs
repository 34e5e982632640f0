/*
 * Turns a press and release, reported by abcDown and UPpoint, into punch gestures and a double
 * tap, and turns Dodge into a timed dodge. Outside the tutorial each gesture fires an Animator
 * trigger, writes a code to Swipe.State and drops the player's block. In the tutorial a gesture
 * counts only when it matches the current TState step, and twaiting then advances the shown
 * tutorial line.
 */
using UnityEngine;
using System.Collections;

public class newSwipe : MonoBehaviour {

	public Animator anim;
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	public GameObject Player;

	private int TapCount;
	public float MaxDubbleTapTime;
	private float NewTime;
	/// <summary>
	/// Not read by the fight: it reads Swipe.State and Swipe.douging, which this script sets.
	/// </summary>
	public static int State;
	public static bool douging;
	public bool isTutorial;
	public tutorialManage TManager;
	/// <summary>
	/// Index of both the tutorial step and the shown line; swipes advance it from 0 to 4 in the
	/// order right, left, up, down.
	/// </summary>
	private int TState;
	// Use this for initialization
	void Start () {
		Swipe.douging = false;
		TapCount = 0;
		Swipe.State = 0;
		TState=0;
	}

	public void abcDown ()
	{
		firstPressPos = new Vector2 (Input.mousePosition.x , Input.mousePosition.y);
	}
	public void UPpoint ()
	{
		secondPressPos = new Vector2 (Input.mousePosition.x , Input.mousePosition.y);
		currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

		// The vertical axis is tested first, so a drag of (300, 250) pixels counts as an upward
		// swipe; a drag of 200 pixels or less on both axes is not a swipe.
		if (Mathf.Abs(currentSwipe.y) > 200f)
		{
			// up
			if (currentSwipe.y > 0)
			{
				if (!isTutorial)
				{
					anim.SetTrigger ("UC");
					Swipe.State = 3;
					Player.GetComponent<Invector.CharacterController.vThirdPersonController>().currentStamina -= 30;
					Player.GetComponent<Animator> ().SetBool ("IsBlocking", false);
					// Of the swipes only the uppercut costs stamina here (30), and the result is
					// clamped at zero, as the dodge's is.
					if (Player.GetComponent<Invector.CharacterController.vThirdPersonController>().currentStamina < 0) 
					{
						Player.GetComponent<Invector.CharacterController.vThirdPersonController>().currentStamina = 0;
					}
				}
				else
				{
					if (TState==2)
					{
						anim.SetTrigger ("UC");
						StartCoroutine(twaiting());
					}
				}
			} 
			// down
			else
			{
				if (!isTutorial)
				{
					anim.SetTrigger ("MJ");
					Swipe.State = 4;
					Player.GetComponent<Animator> ().SetBool ("IsBlocking", false);
				}
				else
				{
					if (TState==3)
					{
						anim.SetTrigger ("MJ");
						StartCoroutine(twaiting());
					}
				}
			}
		}
		// swipe horizontal
		else if(Mathf.Abs(currentSwipe.x) > 200f)
		{
			//right
			if(currentSwipe.x > 0)
			{
				if (!isTutorial)
				{
					anim.SetTrigger ("LeftP");
					Swipe.State = 1;
					Player.GetComponent<Animator> ().SetBool ("IsBlocking", false);
				}
				else
				{
					if (TState==0)
					{
						anim.SetTrigger ("LeftP");
						StartCoroutine(twaiting());
					}
				}
			}
			// left
			else
			{
				if (!isTutorial)
				{
					anim.SetTrigger ("RightP");
					Swipe.State = 2;
					Player.GetComponent<Animator> ().SetBool ("IsBlocking", false);
				}
				else
				{
					if (TState==1)
					{
						anim.SetTrigger ("RightP");
						StartCoroutine(twaiting());
					}
				}
			}
		}

	
		// Handling tap
		if (Input.touchCount == 1)
		{
			// TapCount rises once per ended touch; the first tap opens a window of
			// MaxDubbleTapTime seconds, and a second tap inside it gives State 5.
			if (Input.GetTouch (0).phase == TouchPhase.Ended)
			{
				TapCount++;
			}

			if (TapCount == 1)
			{
				NewTime = Time.time + MaxDubbleTapTime;
			}
			else if (TapCount == 2 && Time.time <= NewTime)
			{
				if (!isTutorial)
				{
					anim.SetTrigger ("tap");
					Swipe.State = 5;
					Player.GetComponent<Animator> ().SetBool ("IsBlocking", false);
				
					TapCount = 0;
				}
			}
		}
		// Once the window has passed the count is cleared, so a late second tap is dropped and the
		// next tap opens a new window.
		if (Time.time > NewTime)
		{
			TapCount = 0;
		}


	
	}
	public void Dodge ()
	{
		// Swipe.douging stays true for the 0.5 seconds that waiting runs.
		Swipe.douging = true;
		StartCoroutine(waiting());
		Player.GetComponent<Invector.CharacterController.vThirdPersonController>().currentStamina -= 20;
		if (Player.GetComponent<Invector.CharacterController.vThirdPersonController>().currentStamina < 0) 
		{
			Player.GetComponent<Invector.CharacterController.vThirdPersonController>().currentStamina = 0;
		}
		Player.GetComponent<Animator> ().SetTrigger ("Dodge");
		if (isTutorial)
		{
			TState=6;
			StartCoroutine(twaiting());
		}
	}

	IEnumerator waiting()
	{
		yield return new WaitForSeconds (0.5f);
		Swipe.douging= false;
	}
	IEnumerator twaiting()
	{
		yield return new WaitForSeconds (0.5f);
		// tutorialLine needs at least TState + 2 entries here, or the index after the increment is
		// out of range.
		TManager.tutorialLine [TState].SetActive (false);
		TState++;
		TManager.tutorialLine [TState].SetActive (true);
		StopAllCoroutines ();
		// Stopping all coroutines also stops a pending dodge timer, so it starts again.
		if (Swipe.douging)
		{
			StartCoroutine (waiting ());
		}
	}
}

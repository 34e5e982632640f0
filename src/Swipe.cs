/*
 * Turns player input into attacks. A mouse press and release that moves more than 400 pixels
 * counts as a swipe, and a double tap on one touch is a fifth gesture. Each gesture sets an
 * Animator trigger and the static State that EnemyHit reads. Dodge sets the static douging, read
 * by DrawBox, for half a second. With isTutorial set, a gesture counts only at its step in TState,
 * and twaiting then moves the tutorial lines on.
 */
using System.Collections;
using System.Collections.Generic;
using Invector.CharacterController;
using UnityEngine;

public class Swipe : MonoBehaviour
{
	public Animator anim;

	private Vector2 firstPressPos;

	private Vector2 secondPressPos;

	private Vector2 currentSwipe;

	public GameObject Player;

	private int TapCount;

	public float MaxDubbleTapTime;

	private float NewTime;

	public static int State;

	public static bool douging;

	public bool isTutorial = false;

	public tutorialManage TManager;

	private int TState = 0;

	private void Start()
	{
		douging = false;
		TapCount = 0;
		State = 0;
		TState = 0;
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		}
		if (Input.GetMouseButtonUp(0))
		{
			secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			// Vertical wins: a swipe of (500, -450) has |y| of 450, over 400, so it is the
			// downward MJ (State 4) despite its larger x. Up is UC (State 3, costing 30 stamina),
			// right is LeftP (State 1) and left is RightP (State 2).
			if (Mathf.Abs(currentSwipe.y) > 400f)
			{
				if (currentSwipe.y > 0f)
				{
					if (!isTutorial)
					{
						anim.SetTrigger("UC");
						State = 3;
						Player.GetComponent<vThirdPersonController>().currentStamina -= 30f;
						Player.GetComponent<Animator>().SetBool("IsBlocking", false);
					}
					else if (TState == 2)
					{
						anim.SetTrigger("UC");
						StartCoroutine(twaiting());
					}
				}
				else if (!isTutorial)
				{
					anim.SetTrigger("MJ");
					State = 4;
					Player.GetComponent<Animator>().SetBool("IsBlocking", false);
				}
				else if (TState == 3)
				{
					anim.SetTrigger("MJ");
					StartCoroutine(twaiting());
				}
			}
			else if (Mathf.Abs(currentSwipe.x) > 400f)
			{
				if (currentSwipe.x > 0f)
				{
					if (!isTutorial)
					{
						anim.SetTrigger("LeftP");
						State = 1;
						Player.GetComponent<Animator>().SetBool("IsBlocking", false);
					}
					else if (TState == 0)
					{
						anim.SetTrigger("LeftP");
						StartCoroutine(twaiting());
					}
				}
				else if (!isTutorial)
				{
					anim.SetTrigger("RightP");
					State = 2;
					Player.GetComponent<Animator>().SetBool("IsBlocking", false);
				}
				else if (TState == 1)
				{
					anim.SetTrigger("RightP");
					StartCoroutine(twaiting());
				}
			}
		}
		if (Input.touchCount == 1)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				TapCount++;
			}
			// The end of the first tap sets the deadline. Frames with a touch while the count is 1
			// push it forward, so the window runs from when the first touch lifts until the second
			// touch begins. The check at the end of Update clears a stale count.
			if (TapCount == 1)
			{
				NewTime = Time.time + MaxDubbleTapTime;
			}
			else if (TapCount == 2 && Time.time <= NewTime)
			{
				if (!isTutorial)
				{
					anim.SetTrigger("tap");
					State = 5;
					Player.GetComponent<Animator>().SetBool("IsBlocking", false);
					TapCount = 0;
				}
				else if (TState == 4)
				{
					anim.SetTrigger("tap");
					StartCoroutine(twaiting());
				}
			}
		}
		if (Time.time > NewTime)
		{
			TapCount = 0;
		}
	}

	public void Dodge()
	{
		// A dodge needs over 10 stamina but costs 30, so 15 stamina becomes -15.
		if (Player.GetComponent<vThirdPersonController>().currentStamina > 10f)
		{
			douging = true;
			StartCoroutine(waiting());
			Player.GetComponent<vThirdPersonController>().currentStamina -= 30f;
			Player.GetComponent<Animator>().SetTrigger("Dodge");
		}
		// In the tutorial, pressing dodge advances from step 6 even without enough stamina.
		if (isTutorial)
		{
			TState = 6;
			StartCoroutine(twaiting());
		}
	}

	private IEnumerator waiting()
	{
		yield return new WaitForSeconds(0.5f);
		douging = false;
	}

	private IEnumerator twaiting()
	{
		yield return new WaitForSeconds(0.5f);
		// tutorialLine must have an entry at TState + 1.
		TManager.tutorialLine[TState].SetActive(false);
		TState++;
		TManager.tutorialLine[TState].SetActive(true);
		StopAllCoroutines();
		// Stopping all coroutines also stops a pending dodge timer, so it starts again.
		if (douging)
		{
			StartCoroutine(waiting());
		}
	}
}

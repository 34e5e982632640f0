/*
 * Runs the enemy side of a round. Start copies inspector colliders and damage values into statics
 * that MyAttackBehaviour, DrawBox and EnemyHit read. Update watches the player's health, and on
 * the first frame it reaches zero it knocks the player down, shows Panel, starts a ten count and
 * walks this enemy to the Pool point. GetUp, called by KOTap, restores the player, and Update then
 * treats that as a revival.
 */
using System.Collections;
using System.Collections.Generic;
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class EnemyColliders : MonoBehaviour
{
	public Collider left;

	public Collider right;

	public Collider blockleft;

	public static Collider _left;

	public static Collider _right;

	public static Collider _blockleft;

	public GameObject Player;

	public GameObject Pool;

	private bool MOvePool;

	public static bool PlayerDead = false;

	public GameObject Panel;

	public Text KOCounter;

	public Image image;

	public float EnemyDemage;

	public float PlayerDemage;

	public static float _enemyDemage;

	public static float _playerDemage;

	public AudioClip[] counts;

	private AudioSource audio;

	private void Start()
	{
		_left = left;
		_right = right;
		_blockleft = blockleft;
		_enemyDemage = EnemyDemage;
		_playerDemage = PlayerDemage;
		PlayerDead = false;
		MOvePool = false;
		audio = GetComponent<AudioSource>();
	}

	private void Update()
	{
		// PlayerDead makes this block run once per knockdown; health is then forced to -10 so it
		// stays below zero.
		if (Player.GetComponent<vThirdPersonController>().currentHealth <= 0f && !PlayerDead)
		{
			image.fillAmount = 0f;
			PlayerDead = true;
			GetComponent<AIBoxer>().enabled = !PlayerDead;
			Player.GetComponent<vThirdPersonController>().currentHealth = -10f;
			Player.GetComponent<vThirdPersonController>().staminaRecovery = 0f;
			KOCounter.text = string.Empty;
			Player.GetComponent<Animator>().SetBool("isDead", true);
			Panel.SetActive(true);
			StartCoroutine(waiting());
			MOvePool = true;
			GetComponent<Animator>().SetBool("walk", true);
		}
		// After GetUp sets health to 50, this clears the flag, leaves the Animator enabled and
		// switches AIBoxer back on.
		if (Player.GetComponent<vThirdPersonController>().currentHealth > 0f && PlayerDead)
		{
			PlayerDead = false;
			GetComponent<Animator>().enabled = PlayerDead;
			GetComponent<AIBoxer>().enabled = !PlayerDead;
			GetComponent<Animator>().enabled = !PlayerDead;
		}
		if (MOvePool)
		{
			if (Vector3.Distance(transform.position, Pool.transform.position) < 1f)
			{
				transform.LookAt(Player.transform);
				GetComponent<Animator>().SetBool("walk", false);
				MOvePool = false;
			}
			else
			{
				transform.LookAt(Pool.transform);
				// After LookAt, local forward points at the pool, so the enemy walks one unit per
				// second until it is within one unit of it.
				transform.Translate(Vector3.forward * 1f * Time.deltaTime);
			}
		}
	}

	private IEnumerator waiting()
	{
		yield return new WaitForSeconds(1f);
		// Ten counts one second apart follow a one-second pause. counts therefore needs at least
		// ten clips, and the level fails about eleven seconds after the knockdown unless GetUp
		// stops the count first.
		for (int i = 1; i <= 10; i++)
		{
			KOCounter.text = i.ToString();
			audio.PlayOneShot(counts[i - 1]);
			yield return new WaitForSeconds(1f);
		}
		Panel.SetActive(false);
		GamePlayValues.isLevelFailed = true;
	}

	public void GetUp()
	{
		StopAllCoroutines();
		MOvePool = false;
		Player.GetComponent<vThirdPersonController>().enabled = false;
		Player.GetComponent<vThirdPersonController>().enabled = true;
		Player.GetComponent<vThirdPersonController>().currentHealth = 50f;
		Player.GetComponent<vThirdPersonController>().currentStamina = 100f;
		Player.GetComponent<Animator>().SetBool("isDead", false);
		Player.GetComponent<Animator>().enabled = true;
		Player.GetComponent<vThirdPersonController>().isDead = false;
		Player.GetComponent<Animator>().SetTrigger("GetUp");
		Panel.SetActive(false);
		GetComponent<Animator>().SetBool("walk", true);
	}

	public void Dead()
	{
	}
}

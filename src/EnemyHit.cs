/*
 * Enemy hurtbox for the player's punches: a collider tagged Ignore Ragdoll entering it, while the
 * player has stamina left, deals EnemyColliders._enemyDemage to aiBoxer. It then plays a hit or
 * knockout animation chosen by the last gesture in Swipe.State. A knockout slows time, and
 * knockOut then marks the level complete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Invector.CharacterController;
using UnityEngine;

public class EnemyHit : MonoBehaviour
{
	public AIBoxer aiBoxer;

	public Animator anim;

	public string hitAnim;

	public GameObject Particle;

	public Transform pos;

	public GameObject Player;

	public GameObject KO;

	private void OnTriggerEnter(Collider hit)
	{
		if (!(hit.gameObject.tag == "Ignore Ragdoll") || !(Player.GetComponent<vThirdPersonController>().currentStamina > 0f))
		{
			return;
		}
		// Punches other than the uppercut miss while the enemy is dodging or in its Defense state.
		// An uppercut (State 3) skips those checks and is handled below.
		if (!MyAttackBehaviour.douging && !anim.GetCurrentAnimatorStateInfo(0).IsName("Defense") && Swipe.State != 3)
		{
			UnityEngine.Object.Instantiate(Particle).transform.position = pos.position;
			aiBoxer.health -= EnemyColliders._enemyDemage;
			if (aiBoxer.health <= 0f)
			{
				UnityEngine.Object.Destroy(aiBoxer.gameObject.GetComponent<Rigidbody>());
				// Slow motion for the knockout. knockOut puts the time scale back to 1.
				Time.timeScale = 0.3f;
				if (Swipe.State == 1)
				{
					anim.SetTrigger("LeftKO");
				}
				else if (Swipe.State == 2)
				{
					anim.SetTrigger("RightKO");
				}
				else if (Swipe.State == 4)
				{
					anim.SetTrigger("MidKo");
				}
				else if (Swipe.State == 5)
				{
					StartCoroutine(knockOut());
					anim.SetTrigger("HeadKO");
				}
				StartCoroutine(knockOut());
			}
			else if (Swipe.State == 1)
			{
				anim.SetTrigger("hitLeft");
			}
			else if (Swipe.State == 2)
			{
				anim.SetTrigger("hitRight");
			}
			else if (Swipe.State == 4)
			{
				anim.SetTrigger("hitLow");
			}
			else if (Swipe.State == 5)
			{
				anim.SetTrigger("hitFront");
			}
			// Disabling the punching collider stops one punch from hitting twice.
			hit.enabled = false;
			anim.SetBool("hitPunch", false);
			anim.SetBool("Dodg", false);
			return;
		}
		if (Swipe.State != 3)
		{
			return;
		}
		UnityEngine.Object.Instantiate(Particle).transform.position = pos.position;
		aiBoxer.health -= EnemyColliders._enemyDemage;
		hit.enabled = false;
		if (aiBoxer.health <= 0f)
		{
			Time.timeScale = 0.3f;
			anim.SetTrigger("UpperKo");
			StartCoroutine(knockOut());
		}
		else
		{
			anim.SetTrigger("hitUpperCut");
		}
	}

	private IEnumerator knockOut()
	{
		// WaitForSeconds runs on scaled time, so at a time scale of 0.3 these 1.5 seconds last 5
		// real seconds.
		yield return new WaitForSeconds(0.5f);
		KO.SetActive(true);
		yield return new WaitForSeconds(1f);
		Time.timeScale = 1f;
		GamePlayValues.islevelCompleted = true;
	}
}

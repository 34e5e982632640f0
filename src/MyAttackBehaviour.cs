/*
 * Animator state hook for the enemy. On entering a state it enables the attack collider chosen by
 * _collider (1 left, 2 right, 3 blockleft) from the EnemyColliders statics, spends AIBoxer.Stamina
 * and sets playback speed. On exit it disables the same collider. Those statics are filled in
 * EnemyColliders.Start.
 */
using UnityEngine;

public class MyAttackBehaviour : StateMachineBehaviour
{
	public int _collider;

	public string state;

	public static bool douging = false;

	public bool doug;

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (doug)
		{
			douging = true;
		}
		if (_collider == 1)
		{
			EnemyColliders._left.enabled = true;
			AIBoxer.Stamina -= 20f;
			animator.speed = AIBoxer._speed;
		}
		else if (_collider == 2)
		{
			EnemyColliders._right.enabled = true;
			AIBoxer.Stamina -= 20f;
			animator.speed = AIBoxer._speed;
		}
		else if (_collider == 3)
		{
			EnemyColliders._blockleft.enabled = true;
			AIBoxer.Stamina -= 2f;
			animator.speed = 1f;
		}
		else
		{
			animator.speed = 1f;
		}
		// Clears the Animator bool named by state on entry; the Dodg state also clears hitPunch.
		animator.SetBool(state, false);
		if (state == "Dodg")
		{
			animator.SetBool("hitPunch", false);
		}
	}

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// Only states flagged doug set this static flag on enter and clear it here. Swipe.douging is
		// a separate flag.
		if (doug)
		{
			douging = false;
		}
		if (_collider == 3)
		{
			EnemyColliders._blockleft.enabled = false;
		}
		else if (_collider == 1)
		{
			EnemyColliders._left.enabled = false;
		}
		else if (_collider == 2)
		{
			EnemyColliders._right.enabled = false;
		}
		// Leaving Dodg resets Time.timeScale to 1, whatever slowed it.
		if (state == "Dodg")
		{
			Time.timeScale = 1f;
		}
	}

	public override void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}
}

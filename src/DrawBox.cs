/*
 * Enemy punch hitbox: when a collider tagged Player enters it, it takes
 * EnemyColliders._playerDemage from the player's vThirdPersonController health, picks a reaction
 * from the attacking Animator's current state, and then disables its own BoxCollider. A hit the
 * player blocks (the IsBlocking bool on anim) only disables the box and adds to a static count
 * that every instance shares. In the editor the box is drawn as a tinted cube.
 */
using System;
using Invector.CharacterController;
using UnityEngine;

public class DrawBox : MonoBehaviour
{
	public vHitBoxType triggerType = vHitBoxType.Damage | vHitBoxType.Recoil;

	private Collider trigger;

	private bool canHit;

	public GameObject Particles;

	public Transform pos;

	public Animator anim;

	public GameObject Player;

	private Animator AIAnimator;

	public static int totalCollision = 0;

	private void OnDrawGizmos()
	{
		trigger = GetComponent<Collider>();
		// The tint follows the flags: Damage alone gives green, Damage with Recoil gives yellow
		// (the default), Recoil alone gives red, and neither gives black.
		Color color = (((triggerType & vHitBoxType.Damage) == 0 || (triggerType & vHitBoxType.Recoil) != 0) ? (((triggerType & vHitBoxType.Damage) != 0 && (triggerType & vHitBoxType.Recoil) != 0) ? Color.yellow : (((triggerType & vHitBoxType.Recoil) == 0 || (triggerType & vHitBoxType.Damage) != 0) ? Color.black : Color.red)) : Color.green);
		color.a = 0.6f;
		Gizmos.color = color;
		if (!(trigger == null) && trigger.enabled && trigger is BoxCollider)
		{
			BoxCollider boxCollider = trigger as BoxCollider;
			float x = transform.lossyScale.x * boxCollider.size.x;
			float y = transform.lossyScale.y * boxCollider.size.y;
			float z = transform.lossyScale.z * boxCollider.size.z;
			// The cube is sized as lossyScale times the box size, centred on the bounds and turned
			// with the transform, so the unit cube drawn at the origin fills the collider.
			Gizmos.matrix = Matrix4x4.TRS(boxCollider.bounds.center, transform.rotation, new Vector3(x, y, z));
			Gizmos.DrawCube(Vector3.zero, Vector3.one);
		}
	}

	private void Start()
	{
		totalCollision = 0;
		AIAnimator = GetComponentInParent<Animator>();
	}

	private void OnTriggerEnter(Collider hit)
	{
		// After three blocked hits the count is 3, so the next touch lands even if the player is
		// blocking or Swipe.douging is set. A touch while dodging and not blocking does nothing
		// and leaves the box enabled.
		if ((!anim.GetBool("IsBlocking") && hit.gameObject.tag == "Player" && !Swipe.douging) || (totalCollision == 3 && hit.gameObject.tag == "Player"))
		{
			totalCollision = 0;
			Player.GetComponent<vThirdPersonController>().currentHealth -= EnemyColliders._playerDemage;
			if (AIAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftPunch") || AIAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftPunch 1") || AIAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftPunch 0"))
			{
				Player.GetComponent<Animator>().SetInteger("HitDirection", 90);
				Player.GetComponent<Animator>().SetInteger("ReactionID", 0);
			}
			else if (AIAnimator.GetCurrentAnimatorStateInfo(0).IsName("RightPunch") || AIAnimator.GetCurrentAnimatorStateInfo(0).IsName("RightPunch 1") || AIAnimator.GetCurrentAnimatorStateInfo(0).IsName("RightPunch 0"))
			{
				Player.GetComponent<Animator>().SetInteger("HitDirection", -90);
				Player.GetComponent<Animator>().SetInteger("ReactionID", 0);
			}
			else if (AIAnimator.GetCurrentAnimatorStateInfo(0).IsName("UpperCut") || AIAnimator.GetCurrentAnimatorStateInfo(0).IsName("UpperCut 1") || AIAnimator.GetCurrentAnimatorStateInfo(0).IsName("UpperCut 0"))
			{
				Player.GetComponent<Animator>().SetInteger("HitDirection", 0);
				Player.GetComponent<Animator>().SetInteger("ReactionID", 1);
			}
			Player.GetComponent<Animator>().SetTrigger("TriggerReaction");
			// With the box off, it registers no further contact until something enables it again.
			GetComponent<BoxCollider>().enabled = false;
			UnityEngine.Object.Instantiate(Particles).transform.position = pos.position;
		}
		else if (anim.GetBool("IsBlocking") && hit.gameObject.tag == "Player" && !Swipe.douging)
		{
			GetComponent<BoxCollider>().enabled = false;
			totalCollision++;
		}
	}
}

/*
 * When a collider tagged "Ignore Ragdoll" enters this trigger, the Player still has stamina, and
 * Swipe.State is not 3, it switches the Animator to dodging. Exiting clears only hitPunch.
 */
using Invector.CharacterController;
using UnityEngine;

public class DougSen : MonoBehaviour
{
    public Animator anim;
    public GameObject Player;
    // Use this for initialization
    void Start() { }

    private void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Ignore Ragdoll" && Player.GetComponent<vThirdPersonController>().currentStamina > 0 && Swipe.State != 3)
        {
            anim.SetBool("Dodg", true);
            anim.SetBool("hitPunch", false);
        }
    }
    private void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Ignore Ragdoll")
        {
            anim.SetBool("hitPunch", false);
        }
    }
}

/*
 * Drives an opponent that turns toward the Player every frame, walks in until within 0.9 units,
 * backs off if closer than 0.1 units, and otherwise may pick a random attack while its Animator is
 * in the Defense state. Each attack sets one of five Animator bools, clears canAttack and starts
 * waitingAttack, which sets canAttack again after a delay. Health and the static Stamina fill two
 * UI bars as fractions of 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class AIBoxer : MonoBehaviour
{
    public GameObject Player;
    public float speed;
    public static float _speed;
    public Image HealthBar;
    public Image StaminaBar;
    public float health = 100.0f;
    public float StaminaRecoverFactor = 1.2f;
    /// <summary>
    /// Static, so every AIBoxer instance and any other class read and write one value; Start resets
    /// it to 100.
    /// </summary>
    public static float Stamina = 100f;
    float dist;
    Animator anim;
    bool canAttack;
    bool dead;
    bool IsDead;
    int attackChoice;
    void Start()
    {
        anim = GetComponent<Animator>();
        dist = 10;
        Stamina = 100;
        dead = IsDead = false;
        _speed = speed;
        canAttack = true;
    }

    void Update()
    {
        if (!IsDead)
        {
            transform.LookAt(Player.transform);
            dist = Vector3.Distance(Player.transform.position, transform.position);
            // Moves forward at a fixed 2 units per second, not at speed, along the facing that
            // LookAt just set.
            if (dist > 0.9f)
            {
                transform.Translate(Vector3.forward * 2 * Time.deltaTime);
            }
            else if (dist <= 0.9f && dist > 0.1f && canAttack)
            {
                // Reached only between 0.1 and 0.9 units while no attack delay is pending.
                anim.SetBool("walk", false);
                if (anim.GetCurrentAnimatorStateInfo(0).IsName("Defense"))
                {
                    // The integer Random.Range excludes its upper bound, so choices run 1 to 5. A
                    // choice whose stamina check fails does nothing this frame, and a new choice
                    // is drawn next frame.
                    attackChoice = Random.Range(1, 6);
                    if (attackChoice == 1 && Stamina > 20)
                    {
                        anim.SetBool("LeftPunch", true);
                        anim.SetBool("RightPunch", false);
                        anim.SetBool("UpperCut", false);
                        anim.SetBool("Combo1", false);
                        anim.SetBool("Combo2", false);
                        StartCoroutine(waitingAttack(0.3f));
                        // Single punches wait 0.3 s and combos 0.9 s before waitingAttack allows
                        // another attack.
                        canAttack = false;
                    }
                    else if (attackChoice == 2 && Stamina > 20)
                    {
                        anim.SetBool("LeftPunch", false);
                        anim.SetBool("RightPunch", true);
                        anim.SetBool("UpperCut", false);
                        anim.SetBool("Combo1", false);
                        anim.SetBool("Combo2", false);
                        StartCoroutine(waitingAttack(0.3f));
                        canAttack = false;
                    }
                    else if (attackChoice == 3 && Stamina > 20)
                    {
                        anim.SetBool("LeftPunch", false);
                        anim.SetBool("RightPunch", false);
                        anim.SetBool("UpperCut", true);
                        anim.SetBool("Combo1", false);
                        anim.SetBool("Combo2", false);
                        StartCoroutine(waitingAttack(0.3f));
                        canAttack = false;
                    }
                    else if (attackChoice == 4 && Stamina > 60)
                    {
                        anim.SetBool("LeftPunch", false);
                        anim.SetBool("RightPunch", false);
                        anim.SetBool("UpperCut", false);
                        anim.SetBool("Combo1", true);
                        anim.SetBool("Combo2", false);
                        StartCoroutine(waitingAttack(0.9f));
                        canAttack = false;
                    }
                    else if (attackChoice == 5 && Stamina > 60)
                    {
                        anim.SetBool("LeftPunch", false);
                        anim.SetBool("RightPunch", false);
                        anim.SetBool("UpperCut", false);
                        anim.SetBool("Combo1", false);
                        anim.SetBool("Combo2", true);
                        StartCoroutine(waitingAttack(0.9f));
                        canAttack = false;
                    }
                }
            }
            else if (dist < 0.1f)
            {
                // Steps back at 2 units per second when nearly overlapping the Player.
                transform.Translate(-Vector3.forward * 2 * Time.deltaTime);
            }
            if (Stamina < 100)
            {
                // Adds StaminaRecoverFactor per second, so at 1.2 going from 40 to 100 takes about
                // 50 s; the last frame can push it slightly past 100.
                Stamina += StaminaRecoverFactor * Time.deltaTime;
            }
        }
        // The bars keep updating after death; health 75 gives a fill of 0.75.
        HealthBar.fillAmount = health / 100;
        StaminaBar.fillAmount = Stamina / 100;
        if (health <= 0 && !IsDead)
        {
            // Once set, the movement, attack and recovery block above no longer runs.
            IsDead = true;
        }
    }
    /// <summary>
    /// WaitForSeconds uses scaled game time, so pausing time also delays the next attack.
    /// </summary>
    IEnumerator waitingAttack(float i)
    {
        yield return new WaitForSeconds(i);
        canAttack = true;
    }
}

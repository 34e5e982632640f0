/*
 * Melee participant contract: toggling the attack window, resetting triggers, breaking attacks and
 * recoiling by ID, taking damage with its attacker, and exposing the character.
 */
using UnityEngine;
using Invector;

namespace Invector.EventSystems
{
    public interface vIMeleeFighter
    {
        void OnEnableAttack();
        void OnDisableAttack();
        void ResetAttackTriggers();
        void BreakAttack(int breakAtkID);
        void OnRecoil(int recoilID);
        void OnReceiveAttack(Damage damage,vIMeleeFighter attacker);
        vCharacter Character();
    }
}

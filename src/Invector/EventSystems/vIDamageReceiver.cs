/*
 * Contract for objects that accept a Damage value, optionally with a hit reaction.
 */
using UnityEngine;
using Invector;

namespace Invector.EventSystems
{
    public interface vIDamageReceiver
    {
        void TakeDamage(Damage damage, bool hitReaction = true);
    }
}

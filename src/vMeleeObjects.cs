/*
 * Enums for melee setup; vHitBoxType is flags, so Damage | Recoil = 3 marks both.
 */
using UnityEngine;
using Invector;
using Invector.EventSystems;

public enum AnimationType { Humanoid, Generic }
public enum AttackType { Unarmed, MeleeWeapon }
public enum MeleeType { OnlyDefense, OnlyAttack, AttackAndDefense }


[System.Flags]
public enum vHitBoxType { Damage = 1, Recoil = 2 }

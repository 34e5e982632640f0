/*
 * Named humanoid bones: hand, arm and shoulder on each side, foot and leg on each side, plus chest
 * and head.
 */
using UnityEngine;

public enum vHumanBones
{
    RightHand, RightLowerArm, RightUpperArm, RightShoulder,
    LeftHand, LeftLowerArm, LetfUpperArm, LeftShoulder,
    RightFoot, RightLowerLeg, RightUpperLeg,
    LeftFoot, LeftLowerLeg, LeftUpperLeg,
    Chest,Head
}

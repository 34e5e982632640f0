/*
 * Third-person camera modes: free directional, fixed angle or fixed point.
 */
using UnityEngine;

public enum TPCameraMode
{
    FreeDirectional,
    FixedAngle,
    FixedPoint
}

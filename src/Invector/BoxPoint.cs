/*
 * Holds top, center and bottom world positions as one value.
 */
using UnityEngine;

namespace Invector
{
    public struct BoxPoint
    {
        public Vector3 top;
        public Vector3 center;
        public Vector3 bottom;
    }
}

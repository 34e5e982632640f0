/*
 * Bit flags for picking bar positions; values combine, e.g. Top | Bottom = 5.
 */
using UnityEngine;

namespace Invector
{
    [System.Flags]
    public enum HitBarPoints
    {
        None = 0,
        Top = 1,
        Center = 2,
        Bottom = 4
    }
}

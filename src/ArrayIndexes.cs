/*
 * Serializable wrapper that lets an integer array be stored as one object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ArrayIndexes
{
    public int[] indexes;
}

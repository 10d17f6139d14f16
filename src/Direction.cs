/*
 * Names a side: left, right, or both at once.
 */
using UnityEngine;

public enum Direction
{
    Left,
    Right,
    Both,
}

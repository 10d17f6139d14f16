/*
 * Lists the goal areas a GoalEvent reports, with None meaning no area.
 */
using UnityEngine;

public enum Area
{
    Top,
    Left,
    Right,
    Normal,
    CornerLeft,
    CornerRight,
    None,
}

/*
 * Callback signature that reports whether a shot scored, together with its Area.
 */
using UnityEngine;

public delegate void GoalEvent(bool isGoal, Area area);

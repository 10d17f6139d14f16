using UnityEngine;

/// <summary>
/// Keeps whether the player is the goalkeeper, from the toggle's handler.
/// </summary>
public class GKHorizontalFlyDebug : MonoBehaviour
{
    public static GKHorizontalFlyDebug share;
    public bool isGoalKeeper;

    void Awake()
    {
        share = this;
    }

    public void OnToggle_BeGoalKeeper(bool isOn)
    {
        isGoalKeeper = isOn;
    }
}

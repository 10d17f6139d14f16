using UnityEngine;

/// <summary>
/// The keeper's level, set by gameManager and SelectTeam through share.
/// </summary>
public class GoalKeeperLevel : MonoBehaviour
{
    public static GoalKeeperLevel share;
    public int level;

    void Awake()
    {
        share = this;
    }

    public void setLevel(int level)
    {
        this.level = level;
    }
}

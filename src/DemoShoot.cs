using UnityEngine;

/// <summary>
/// Readies the kicks: IsWallKick says whether a wall stands before the ball.
/// </summary>
public class DemoShoot : MonoBehaviour
{
    public static DemoShoot share;
    public bool IsWallKick;
    public GameObject ball;
    Vector3 ballStart;

    void Awake()
    {
        share = this;
        ballStart = ball.transform.position;
    }

    /// <summary>
    /// Readies the next kick; with resetBall the ball goes back to its spot.
    /// </summary>
    public void Reset(bool resetBall)
    {
        if (resetBall) ball.transform.position = ballStart;
    }
}

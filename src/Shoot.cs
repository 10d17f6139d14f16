using UnityEngine;

/// <summary>
/// The shot's bounds and speeds, and whether shooting is allowed; the round banner and the match
/// reset set them through share.
/// </summary>
public class Shoot : MonoBehaviour
{
    public static Shoot share;
    public float _distanceMinX, _distanceMaxX, _distanceMinZ, _distanceMaxZ;
    public float _speedMin, _speedMax;
    public bool _isShooting;

    void Awake()
    {
        share = this;
    }
}

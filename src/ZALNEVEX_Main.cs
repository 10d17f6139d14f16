using UnityEngine;

/// <summary>
/// The camera's height (Zoom) and its bounds, shared with ZoomWithWheel.
/// </summary>
public class ZALNEVEX_Main : MonoBehaviour
{
    public static float Zoom = 10f;
    public static float ZoomMin = 5f;
    public static float zoomMax = 15f;
}

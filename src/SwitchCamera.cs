using UnityEngine;

/// <summary>
/// Shows the front or the back camera, from the toggle's handler.
/// </summary>
public class SwitchCamera : MonoBehaviour
{
    public static SwitchCamera share;
    public GameObject frontCamera, backCamera;

    void Awake()
    {
        share = this;
    }

    public void onValueChange_FrontCamera(bool isOn)
    {
        frontCamera.SetActive(isOn);
        backCamera.SetActive(!isOn);
    }
}

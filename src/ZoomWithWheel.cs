using UnityEngine;

public class ZoomWithWheel : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        // The camera's height is the zoom level, so the initial position takes its Y from the
        // shared ZALNEVEX_Main.Zoom.
        transform.position = new Vector3(transform.position.x, ZALNEVEX_Main.Zoom, transform.position.z);
    }

    // speed
    private float scrollSpeed = 0.2f;

    // Update is called once per frame
    private void Update()
    {
        if (Input.GetAxis("Mouse ScrollWheel") != 0f)
        {
            // detect scroll
            ZALNEVEX_Main.Zoom -= Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;

            // boundaries
            if (ZALNEVEX_Main.Zoom < ZALNEVEX_Main.ZoomMin)
                ZALNEVEX_Main.Zoom = ZALNEVEX_Main.ZoomMin;
            // Both clamps run after every wheel step, so Zoom stays within ZoomMin and zoomMax
            // whatever the scroll delta.
            if (ZALNEVEX_Main.Zoom > ZALNEVEX_Main.zoomMax)
                ZALNEVEX_Main.Zoom = ZALNEVEX_Main.zoomMax;

            // zoom camera
            transform.position = new Vector3(transform.position.x, ZALNEVEX_Main.Zoom, transform.position.z);
        }
    }
}

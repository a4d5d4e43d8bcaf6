/*
 * Sets this object's camera field of view to the parent camera's orthographic size times
 * zoomMultiplier each LateUpdate; for example, size 12 with a multiplier of 5 gives 60 degrees. It
 * disables itself in Awake if either camera is missing.
 */
using UnityEngine;

public class CameraMultiplyOrthoSize : MonoBehaviour
{
    public Camera parentCamera;
    public float zoomMultiplier = 1;

    Camera myCamera;

    void Awake()
    {
        myCamera = gameObject.GetComponent<Camera>();
        if (myCamera == null || parentCamera == null)
        {
            enabled = false;
        }
    }

    void LateUpdate()
    {
        myCamera.fieldOfView = parentCamera.orthographicSize * zoomMultiplier;
    }
}

/*
 * Copies a parent camera's orthographic size onto this object's camera every LateUpdate, and
 * disables itself in Awake if either camera is missing, so LateUpdate never runs with a null
 * camera.
 */
using UnityEngine;

public class CameraLockOrthoSize : MonoBehaviour
{
    public Camera parentCamera;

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
        myCamera.orthographicSize = parentCamera.orthographicSize;
    }
}

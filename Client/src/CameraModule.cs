/*
 * Base for camera behaviours driven by CameraControl: SetCameraCtrl is called before Start, Update
 * runs each LateUpdate until IsComplete is true, and End clears the controller reference.
 */
using UnityEngine;

public abstract class CameraModule
{
    protected CameraControl myCameraCtrl;

    public abstract void Start();
    public abstract void Update(InputCtrl inputCtrl);
    public abstract bool IsComplete();

    public void SetCameraCtrl(CameraControl inCtrl)
    {
        myCameraCtrl = inCtrl;
    }

    public virtual void End()
    {
        myCameraCtrl = null;
    }
}

/*
 * A zoom-and-pan camera that also follows a chosen object with a smoothed lerp. A mouse drag or
 * any held touch reported by the base class turns following off. It stays off until SyncToFollower
 * is called with a follow object set. That call restarts the lerp from the camera's current
 * position. Mouse-wheel zoom alone does not stop following.
 */
using UnityEngine;

public class CameraModuleGolfer : CameraModuleZoomPan, ICameraFollower
{
    GameObject m_followObject;
    LerpUtils.SmoothLerpV2 m_lerper = new LerpUtils.SmoothLerpV2(0.25f);
    
    private bool m_enableFollowing = true;

    public CameraModuleGolfer()
    { }

    public override void Update(InputCtrl inputCtrl)
    {
        base.Update(inputCtrl);

        if (WasPanZoom)
        {
            m_enableFollowing = false;
        }
        else if (m_enableFollowing)
        {
            UpdateFollow();
        }
    }

    private void UpdateFollow()
    {
        if (m_followObject != null)
        {
            Vector2 followPos = m_followObject.transform.position;
            // The target is clamped first so the lerp aims at a position the camera can actually
            // reach.
            myCameraCtrl.ClampPosition(ref followPos);
            m_lerper.SetEndVal(followPos);

            var nextVal = m_lerper.GetVal(Time.deltaTime);
            myCameraCtrl.SetCameraPosition(nextVal);
        }
    }

    public GameObject FollowObject
    {
        get
        {
            Debug.Log("Set Follow: " + (m_followObject == null ? "Clear" : "Set"));
            return m_followObject;
        }
    }

    public void SetFollowObj(GameObject go)
    {
        m_followObject = go;
    }

    public void SyncToFollower()
    {
        // Without a follow object, following is switched off instead of lerping toward nothing.
        if (m_followObject != null)
        {
            m_enableFollowing = true;
            m_lerper.SetStartVal(myCameraCtrl.Position);
            m_lerper.StartLerp();
        }
        else
        {
            m_enableFollowing = false;
        }
    }

    public void DisableFollower()
    {
        m_enableFollowing = false;
    }
}

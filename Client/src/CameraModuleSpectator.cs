/*
 * A zoom-and-pan camera that follows an object and resumes following on its own. A mouse drag or
 * held touch stops following and arms a 1.5 second timer. Once input ends, the timer counts down
 * and then calls SyncToFollower, which restarts the lerp from the current camera position.
 */
using UnityEngine;

public class CameraModuleSpectator : CameraModuleZoomPan, ICameraFollower
{
    GameObject m_followObject;
    public GameObject FollowObject { get { return m_followObject; } }
    float m_pauseTimer = 0;
    readonly float k_pauseTime = 1.5f;

    LerpUtils.SmoothLerpV2 m_lerper = new LerpUtils.SmoothLerpV2(2.0f);

    private bool m_enableFollowing = true;

    public CameraModuleSpectator()
    { }

    public override void Update(InputCtrl inputCtrl)
    {
        base.Update(inputCtrl);

        if (WasPanZoom)
        {
            m_enableFollowing = false;
            // The timer is reset to its full length on every frame the input is held, so the
            // countdown only begins after release.
            m_pauseTimer = k_pauseTime;
        }
        else if (m_enableFollowing)
        {
            UpdateFollow();
        }
        else if (!m_enableFollowing && m_followObject != null && m_pauseTimer > 0)
        {
            m_pauseTimer -= Time.deltaTime;
            if (m_pauseTimer <= 0)
            {
                SyncToFollower();
            }
        }
    }
    
    private void UpdateFollow()
    {
        if (m_followObject != null)
        {
            Vector2 followPos = m_followObject.transform.position;
            myCameraCtrl.ClampPosition(ref followPos);
            m_lerper.SetEndVal(followPos);

            var nextVal = m_lerper.GetVal(Time.deltaTime);
            myCameraCtrl.SetCameraPosition(nextVal);
        }
    }

    public void SetFollowObj(GameObject go)
    {
        m_followObject = go;
    }

    public void SyncToFollower()
    {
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
        // Zeroing the timer cancels the automatic resume, so following stays off until
        // SyncToFollower is called.
        m_pauseTimer = 0;
    }
}

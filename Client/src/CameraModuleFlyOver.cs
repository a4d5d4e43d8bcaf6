/*
 * A one-shot camera move from a start point to an end point. Start clamps both points and places
 * the camera at the start. Update waits out a delay, then eases toward the end with SmoothDamp.
 * The move completes when the camera gets close enough to the end, or when the user scrolls,
 * drags, touches or clicks away from the GUI. An optional callback fires once, when the camera
 * nears the halfway point or when the move completes, whichever happens first.
 */
using UnityEngine;

public class CameraModuleFlyOver : CameraModule
{
    private Vector2 m_startPos;
    private Vector2 m_endPos;
    private float m_lerpDelay;
    private bool m_complete;
    private Vector2 m_nearEnd;

    private System.Action m_flyoverEndCallback;

    // Number of seconds for flyover
    readonly float k_lerpTime = 1.0f;
    readonly float k_lerpDelayTime = 1.0f;

    readonly float k_endCallbackPercent = 0.5f;

    Vector2 m_dampVel;
    readonly float k_maxSpeed = 15f;
    Vector2 m_dampPos;

    public CameraModuleFlyOver(Vector2 startPos, Vector2 endPos, System.Action endCallback)
    {
        m_flyoverEndCallback = endCallback;
        m_startPos = startPos;
        m_endPos = endPos;
        m_lerpDelay = k_lerpDelayTime;
        m_complete = false;
        
        m_dampVel = Vector2.zero;
    }

    public override void Start()
    {
        myCameraCtrl.SetDefaultOrthoSize();

        // Both endpoints are clamped first because SetCameraPosition clamps too. An end point
        // outside the bounds could never satisfy CloseEnough, and the move would not finish on its
        // own.
        myCameraCtrl.ClampPosition(ref m_startPos);
        myCameraCtrl.ClampPosition(ref m_endPos);
        

        // With k_endCallbackPercent at 0.5, a start of (0,0) and an end of (10,4) give a callback
        // point of (5,2).
        m_nearEnd = m_startPos + (m_endPos - m_startPos) * k_endCallbackPercent;

        // The damped position is carried between frames in this field instead of being read back
        // from the camera.
        m_dampPos = m_startPos;

        myCameraCtrl.SetCameraPosition(m_startPos);
    }

    public override void End()
    {
        base.End();
    }

    public override void Update(InputCtrl inputCtrl)
    {
        if (m_complete)
        {
            return;
        }

        float dt = Time.deltaTime;

        // The delay counts down by frame time. The frame that crosses zero still returns, so
        // movement starts on the next frame.
        if (m_lerpDelay > 0)
        {
            m_lerpDelay -= dt;
            return;
        }

        // Smoothing time is about 1 second, and speed is capped at 15 units per second.
        Vector2 nextPos = Vector2.SmoothDamp(m_dampPos, m_endPos, ref m_dampVel, k_lerpTime, k_maxSpeed, dt);
        myCameraCtrl.SetCameraPosition(nextPos);

        m_dampPos = nextPos;

        if (myCameraCtrl.CloseEnough(m_endPos, nextPos))
        {
            m_complete = true;
            myCameraCtrl.SetCameraPosition(m_endPos);
        }
        else if (!inputCtrl.IsGUISelected && !inputCtrl.IsOverGUI)
        {
            // Touch deltas are in pixels, so a squared threshold of 0.5 means a move of about 0.71
            // pixels in one frame.
            float kMinDeltaPosSqr = 0.5f;
            const float kMouseWheelDeltaY = 0.1f; // Stops camera from moving on trackpad events, doesn't break zoom

            if (Mathf.Abs(Input.mouseScrollDelta.y) > kMouseWheelDeltaY)
            {
                m_complete = true;
            }
            else if (Input.touchCount == 1)
            {
                Touch touch0 = Input.GetTouch(0);
                if (touch0.deltaPosition.sqrMagnitude > kMinDeltaPosSqr)
                {
                    m_complete = true;
                }
            }
            else if (Input.touchCount == 2)
            {
                // Store both touches.
                Touch touch0 = Input.GetTouch(0);
                Touch touch1 = Input.GetTouch(1);
                if (touch0.deltaPosition.sqrMagnitude > kMinDeltaPosSqr || touch1.deltaPosition.sqrMagnitude > kMinDeltaPosSqr)
                {
                    m_complete = true;
                }
            }
            else if (Input.GetMouseButton(0))
            {
                m_complete = true;
            }
        }

        if (m_flyoverEndCallback != null)
        {
            // The callback fires within about 1.41 units of the midpoint, or on completion. It is
            // cleared afterwards so it runs only once.
            if (m_complete || myCameraCtrl.IsNear(m_nearEnd, nextPos))
            {
                m_flyoverEndCallback();
                m_flyoverEndCallback = null;
            }
        }
    }

    public override bool IsComplete()
    {
        return m_complete;
    }
}

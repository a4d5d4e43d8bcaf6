using UnityEngine;

/// <summary>
/// Player-driven camera: one finger or the mouse pans, two fingers or the wheel zoom, and it never
/// completes.
/// </summary>
public class CameraModuleZoomPan : CameraModule
{
    private bool m_mouseDown;
    private bool m_touchDown;
    private bool m_touchZoom;
    private bool m_wasUI;

    private readonly float k_zoomScale = 0.5f;
    private readonly float k_touchZoomScale = 0.03f;
    private float m_orthoLimitMin = 5;
    private float m_orthoLimitMax;

    private Vector2 m_panStart = Vector2.zero;

    public CameraModuleZoomPan()
    {
        m_mouseDown = false;
        m_touchDown = false;
        m_wasUI = false;
        // This replaces the field's default of 5; if the key is missing, the minimum becomes 0.
        m_orthoLimitMin = GameConfigData.GetFloat("CameraOrthoLimitMin", 0f);
        m_orthoLimitMax = GameConfigData.GetFloat("CameraOrthoLimitMax", 0f);
    }

    /// <summary>
    /// True while a finger or the mouse button is held, including the first frame of a press.
    /// </summary>
    public bool WasPanZoom
    {
        get
        {
            return m_mouseDown || m_touchDown;
        }
    }

    public override void Start()
    {
        myCameraCtrl.SetDefaultOrthoSize();
    }

    public override void End()
    {
        base.End();
    }

    public override void Update(InputCtrl inputCtrl)
    {
        // Once a press begins over the GUI, it stays ignored until the pointer leaves the GUI, so
        // dragging a slider does not pan the view.
        if (inputCtrl.IsGUISelected || (m_wasUI && inputCtrl.IsOverGUI))
        {
            m_wasUI = true;
            m_mouseDown = false;
            m_touchDown = false;
            return;
        }
        m_wasUI = false;

        bool processedTouch = false;

        // Support panning the camera around with finger for mobile:
        if (Input.touchSupported)
        {
            if (Input.touchCount == 1)
            {
                // PAN the same as mouse
                Touch touch = Input.GetTouch(0);
                if (!m_touchDown || m_touchZoom)
                {
                    // The first frame, and the first after a pinch, only records the anchor, so
                    // the camera does not jump.
                    PanStart(touch.position);
                }
                else
                {
                    PanUpdate(touch.position);
                }

                processedTouch = true;
                m_touchDown = true;
                m_touchZoom = false;
            }
            else if (Input.touchCount == 2)
            {
                // ZOOM the same as mouse

                // Store both touches.
                Touch touchZero = Input.GetTouch(0);
                Touch touchOne = Input.GetTouch(1);

                // Find the position in the previous frame of each touch.
                Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
                Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

                // Find the magnitude of the vector (the distance) between the touches in each frame.
                float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
                float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

                // Find the difference in the distances between each frame.
                float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

                // ... change the orthographic size based on the change in distance between the touches.
                UpdateZoom(deltaMagnitudeDiff * k_touchZoomScale);

                processedTouch = true;
                m_touchDown = true;
                m_touchZoom = true;
            }
            else
            {
                m_touchDown = false;
            }
        }

        // Mouse input is skipped on frames with touch, because touch also sets the mouse button
        // and would pan twice.
        if (Input.GetMouseButton(0) && !processedTouch)
        {
            Vector2 pos = Input.mousePosition;
            if (!m_mouseDown)
            {
                m_mouseDown = true;
                PanStart(pos);
            }
            else
            {
                PanUpdate(pos);
            }
        }
        else
        {
            m_mouseDown = false;
        }

        if (!processedTouch)
        {
            // Using mouse scroll for PC
            float delta = -Input.mouseScrollDelta.y * k_zoomScale;
            if (Mathf.Abs(delta) > Mathf.Epsilon)
            {
                UpdateZoom(delta);
            }
        }
    }

    public override bool IsComplete()
    {
        return false;
    }

    public void SetPosition(Vector2 position)
    {
        myCameraCtrl.SetCameraPosition(position);
    }

    private void UpdateZoom(float delta)
    {
        float ortho = myCameraCtrl.Camera.orthographicSize;
        float newOrtho = Mathf.Max(ortho + delta, m_orthoLimitMin);
        // The maximum applies only when it is set above the minimum, so a maximum of 0 means no
        // upper limit.
        if (m_orthoLimitMax > m_orthoLimitMin)
        {
            newOrtho = Mathf.Min(newOrtho, m_orthoLimitMax);
        }

        // SetOrthoSize can shrink the result further to fit the bounds.
        myCameraCtrl.SetOrthoSize(newOrtho);
    }

    private void PanStart(Vector2 position)
    {
        // Stored in world units; the grabbed world point stays under the finger as the camera
        // moves.
        m_panStart = myCameraCtrl.Camera.ScreenToWorldPoint(position);
    }

    private void PanUpdate(Vector2 position)
    {
        Vector2 world = myCameraCtrl.Camera.ScreenToWorldPoint(position);

        // Moves the camera by how far the grabbed world point has drifted from under the pointer.
        Vector2 delta = myCameraCtrl.Position + (m_panStart - world);

        SetPosition(delta);
    }
}

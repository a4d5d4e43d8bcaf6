/*
 * Controls an orthographic camera, keeping its view inside a rectangle taken from a "CameraBounds"
 * BoxCollider2D, and hands per-frame motion to one active CameraModule. SetCameraModule ends the
 * previous module, links the new one back to this controller and starts it. LateUpdate updates
 * that module and drops it once it reports completion. Size and position changes both pass through
 * clamping, so the visible area stays within the bounds wherever it fits.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public static CameraControl Instance { get; private set; }

    public Camera Camera { get; private set; }
    public Bounds Bounds { get; private set; }

    private CameraModule m_module;
    private float m_orthoSizeDefault = 12;

    private InputCtrl m_inputCtrl = new InputCtrl();

    private const float k_closeEnoughSquared = 0.001f;
    private const float k_nearSquared = 2f;

    void Awake()
    {
        // Instance points at whichever CameraControl ran Awake most recently.
        Instance = this;
        Camera = gameObject.GetComponent<Camera>();
    }

    void Start()
    {
        // Set up the extents to clamp the camera
        bool foundBounds = false;
        GameObject entity = GameObject.Find("CameraBounds");
        if (entity != null)
        {
            BoxCollider2D collider = entity.GetComponent<BoxCollider2D>();
            if (collider != null)
            {
                Bounds = collider.bounds;
                foundBounds = true;
            }
        }

        if (!foundBounds)
        {
            // Make massively large camera so it doesn't clamp anything
            Bounds = new Bounds(Vector3.zero, new Vector3(float.MaxValue, float.MaxValue, float.MaxValue));
        }

        SetOrthoSize(m_orthoSizeDefault);
        // Reset position so it will clamp based on bounds
        SetCameraPosition(Position);
    }

    void LateUpdate()
    {
        if (Camera == null)
        {
            return;
        }

        if (m_module != null)
        {
            // The module receives this controller's own InputCtrl. A module that reports
            // completion is released here directly, so its End is not called; only SetCameraModule
            // calls End.
            m_module.Update(m_inputCtrl);
            if (m_module.IsComplete())
            {
                m_module = null;
            }

            return;
        }
    }

    public void SetDefaultOrthoSize()
    {
        m_orthoSizeDefault = GameConfigData.GetFloat("CameraOrthoSizeDefault", 0f);
        SetOrthoSize(m_orthoSizeDefault);
    }

    public void SetOrthoSize(float verticalSize)
    {
        // Orthographic size is half the visible height, and the half-width follows from the screen
        // aspect. For example, 12 on a 1920x1080 screen gives a half-width of about 21.33. With
        // bounds 20 tall, the height clamps to 10 and the half-width to about 17.78. If the bounds
        // are also 30 wide, the half-width then clamps to 15 and the height to about 8.44.
        float horizonalSize = verticalSize * Screen.width / Screen.height;

        // Clamp size to bounds
        if (verticalSize*2f > Bounds.size.y)
        {
            // Too tall
            verticalSize = Bounds.size.y / 2f;
            horizonalSize = verticalSize * Screen.width / Screen.height;
        }
        if (horizonalSize*2f > Bounds.size.x)
        {
            // Too wide
            horizonalSize = Bounds.size.x / 2f; 
            // The width check runs after the height check, so the tighter limit wins. Shrinking to
            // fit the width only lowers the height further, which keeps it inside the bounds as
            // well.
            verticalSize = horizonalSize * Screen.height / Screen.width;
        }


        Camera.orthographicSize = verticalSize;
        // The position is clamped again because a new view size changes how far the centre may go.
        SetCameraPosition(Position);
    }

    public void SetCameraPosition(Vector2 position)
    {
        Vector3 camPos = Camera.transform.position;
        ClampPosition(ref position);

        Camera.transform.position = new Vector3(position.x, position.y, camPos.z);
    }

    public bool CloseEnough(Vector2 currentPosition, Vector2 nextPosition)
    {
        // Squared threshold 0.001 means a distance of about 0.032 units.
        return (currentPosition - nextPosition).sqrMagnitude <= k_closeEnoughSquared;
    }

    public bool IsNear(Vector2 currentPosition, Vector2 nextPosition)
    {
        // Squared threshold 2 means a distance of about 1.41 units.
        return (currentPosition - nextPosition).sqrMagnitude <= k_nearSquared;
    }

    // Returns true if position was modified
    public bool ClampPosition(ref Vector2 position)
    {
        float orthoSizeVertical = Camera.orthographicSize;
        float orthoSizeHorizontal = orthoSizeVertical * Screen.width / Screen.height;

        Vector3 boundsCenter = Bounds.center;
        Vector3 boundsHalfSize = Bounds.size / 2;
        float minBoundX = boundsCenter.x - boundsHalfSize.x;
        float maxBoundX = boundsCenter.x + boundsHalfSize.x;
        float maxBoundY = boundsCenter.y + boundsHalfSize.y;
        float minBoundY = boundsCenter.y - boundsHalfSize.y;

        float xLeft = position.x - orthoSizeHorizontal;
        float xRight = position.x + orthoSizeHorizontal;
        float yTop = position.y + orthoSizeVertical;
        float yBtm = position.y - orthoSizeVertical;

        bool modified = false;

        // Example: bounds span x from -20 to 20 with a half-width of 5. A position x of 18 puts
        // the right edge at 23, so x becomes 15. Because of the else-if, only the right side is
        // corrected when both sides overflow.
        if (xRight > maxBoundX)
        {
            position.x = maxBoundX - orthoSizeHorizontal;
            modified = true;
        }
        else if (xLeft < minBoundX)
        {
            position.x = minBoundX + orthoSizeHorizontal;
            modified = true;
        }

        if (yTop > maxBoundY)
        {
            position.y = maxBoundY - orthoSizeVertical;
            modified = true;
        }
        else if (yBtm < minBoundY)
        {
            position.y = minBoundY + orthoSizeVertical;
            modified = true;
        }

        return modified;
    }

    //----------------------------------------
    // Accessors
    //----------------------------------------

    public Vector2 Position
    {
        get
        {
            return (Vector2)Camera.transform.position;
        }
    }

    public bool CameraModuleComplete
    {
        get
        {
            // True whenever no module is active, including right after a module has finished.
            return m_module == null;
        }
    }

    public void SetCameraModule(CameraModule module)
    {
        // The old module is ended before being replaced. Passing null simply ends the current
        // module and leaves none active.
        if (m_module != null)
        {
            m_module.End();
        }
        m_module = module;
        if (m_module != null)
        {
            m_module.SetCameraCtrl(this);
            m_module.Start();
        }
    }
}

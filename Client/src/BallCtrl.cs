/*
 * Moves a ball each frame by sampling a PathMerger at the current simulation time and pushing the
 * result into a GolfBallHelper. Init must run before the first Update, since all three references
 * are used there without null checks. While the path has movement it also records travel direction
 * and peak speed. When movement stops it does one final update. Otherwise it follows the visual
 * position of the merger's current follower.
 */
using UnityEngine;

public class BallCtrl : MonoBehaviour
{
    private Vector2 m_startBallPosition;
    GolfBallHelper m_ballHelper;
    PathMerger m_pathMerger;
    ISimTimeMerger m_simTime;

    public bool NeedsFinalUpdate { get; private set; }

    void Update()
    {
        float curTime = m_simTime.GetCurrentTimeS();
        if (m_pathMerger.HasMovement(curTime))
        {
            Vector2 from = (Vector2)m_ballHelper.Position;
            Vector2 to = m_pathMerger.GetBallPosition(from, curTime);
            MoveBall(to);

            TravelDirection = to - from;
            float dt = Time.deltaTime;
            // Speed is this frame's displacement divided by frame time, and the largest value is
            // kept until ResetStats. For example, a 0.5 unit step in a 0.02 s frame gives 25 units
            // per second.
            PeakVelocity = Mathf.Max(TravelDirection.magnitude / dt, PeakVelocity);

            // Setting this makes the first frame without movement take the final-update branch
            // once, even if the merger itself does not ask for one.
            NeedsFinalUpdate = true;
        }
        else if (NeedsFinalUpdate || m_pathMerger.NeedsFinalUpdate(curTime))
        {
            // The follower is updated before the last position sample, so the final position
            // reflects it.
            m_pathMerger.UpdateFollower();
            NeedsFinalUpdate = false;
            
            Vector2 from = (Vector2)m_ballHelper.Position;
            Vector2 to = m_pathMerger.GetBallPosition(from, curTime);
            MoveBall(to);
        }
        else if (m_pathMerger.CurrentFollower != null)
        {
            // Update to lagged dynamic's position since we don't actually move with physic engine
            var pos = GameEngine.DynamicObstacleMgr.GetVisualPosition(m_pathMerger.CurrentFollower);
            MoveBall(DataConverter.Convert(pos));
            NeedsFinalUpdate = false;
        }
    }

    // What the ball moved last frame
    public float PeakVelocity { get; private set; }
    public Vector2 TravelDirection { get; private set; }

    public void Init(PathMerger pathMerger, GolfBallHelper ballHelper, ISimTimeMerger simTime)
    {
        m_ballHelper = ballHelper;
        m_pathMerger = pathMerger;
        m_simTime = simTime;
    }

    //----------------------------------------
    // Ball Movement
    //----------------------------------------

    public void MoveBall(Vector2 ballPosition)
    {
        m_ballHelper.MovePosition(ballPosition);
    }

    /// <summary>
    /// Unlike MoveBall, this goes through ResetPosition on the helper and also records the position
    /// as the start position.
    /// </summary>
    public void SetBallPosition(Vector2 ballPosition)
    {
        m_ballHelper.ResetPosition(ballPosition);
        m_startBallPosition = ballPosition;
    }

    public void ResetStats()
    {
        TravelDirection = Vector2.zero;
        PeakVelocity = 0;
    }
}

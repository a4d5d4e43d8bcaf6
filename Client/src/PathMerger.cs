using System.Collections.Generic;
using Shared;
using Shared.Golf;
using UnityEngine;

/// <summary>
/// The sim time the ball is shown at.
/// </summary>
public interface ISimTimeMerger
{
    float GetCurrentTimeS();
}

/// <summary>
/// Runs the game's sim time on the frame clock from the last time the server gave.
/// </summary>
public class SimTimeMerger : ISimTimeMerger
{
    private float m_simTime;
    private float m_frameTime;

    public void SetSimTime(float simTime)
    {
        m_simTime = simTime;
        m_frameTime = Time.time;
    }

    public float GetCurrentTimeS()
    {
        return m_simTime + Time.time - m_frameTime;
    }
}

/// <summary>
/// Moves the ball's object.
/// </summary>
public class GolfBallHelper
{
    private readonly GameObject m_ball;

    public GolfBallHelper(GameObject ball)
    {
        m_ball = ball;
    }

    public Vector3 Position
    {
        get { return m_ball.transform.position; }
    }

    public void MovePosition(Vector2 position)
    {
        m_ball.transform.position = new Vector3(position.x, position.y, m_ball.transform.position.z);
    }

    public void ResetPosition(Vector2 position)
    {
        MovePosition(position);
    }
}

/// <summary>
/// Holds the ball's flights, each a run of samples Globals.phySampleTime apart from its SimTime. A
/// flight marked IsUpdate replaces the rest of the flight it updates; any other starts anew.
/// </summary>
public class PathMerger
{
    private readonly List<NetPacketBallFlight> m_flights = new List<NetPacketBallFlight>();
    private NetPacketBallFlight m_finished;

    public DynamicObstacleFollower CurrentFollower { get; private set; }

    public void AddFlight(NetPacketBallFlight flight)
    {
        if (!flight.IsUpdate)
        {
            m_flights.Clear();
        }
        m_flights.Add(flight);
        m_finished = null;
        CurrentFollower = null;
    }

    private NetPacketBallFlight FlightAt(float time)
    {
        NetPacketBallFlight found = null;
        foreach (NetPacketBallFlight flight in m_flights)
        {
            if (flight.SimTime <= time && flight.Points.Count > 0)
            {
                found = flight;
            }
        }
        return found;
    }

    private static float EndTime(NetPacketBallFlight flight)
    {
        return flight.SimTime + (flight.Points.Count - 1) * Globals.phySampleTime;
    }

    public bool HasMovement(float time)
    {
        NetPacketBallFlight flight = FlightAt(time);
        return flight != null && time < EndTime(flight);
    }

    /// <summary>
    /// Whether a flight has ended and its follower is not set yet.
    /// </summary>
    public bool NeedsFinalUpdate(float time)
    {
        NetPacketBallFlight flight = FlightAt(time);
        return flight != null && time >= EndTime(flight) && flight != m_finished;
    }

    /// <summary>
    /// Once a flight ends, the ball follows the moving obstacle it came to rest on, if any.
    /// </summary>
    public void UpdateFollower()
    {
        NetPacketBallFlight flight = m_flights.Count > 0 ? m_flights[m_flights.Count - 1] : null;
        m_finished = flight;
        CurrentFollower = null;
        if (flight != null && !string.IsNullOrEmpty(flight.FollowDynamicObstacleName))
        {
            var sim = GameEngine.DynamicObstacleMgr.GetSim(flight.FollowDynamicObstacleName);
            if (sim != null)
            {
                CurrentFollower = new DynamicObstacleFollower(sim, flight.FollowDynamicObstacleOffset, flight.FollowDynamicObstacleStartAngle);
            }
        }
    }

    /// <summary>
    /// Where the flight puts the ball at the time; from when no flight has started.
    /// </summary>
    public Vector2 GetBallPosition(Vector2 from, float time)
    {
        NetPacketBallFlight flight = FlightAt(time);
        if (flight == null)
        {
            return from;
        }
        float index = Mathf.Min((time - flight.SimTime) / Globals.phySampleTime, flight.Points.Count - 1);
        int before = (int)index;
        int after = System.Math.Min(before + 1, flight.Points.Count - 1);
        Microsoft.Xna.Framework.Vector2 position = Microsoft.Xna.Framework.Vector2.Lerp(flight.Points[before].Position, flight.Points[after].Position, index - before);
        return DataConverter.Convert(position);
    }
}

using System.Collections.Generic;
using Shared.Golf;
using Shared.Phy2D;
using UnityEngine;

/// <summary>
/// The path sims of the loaded hole's moving obstacles, moved on the frame clock from the sim time
/// the hole was loaded at.
/// </summary>
public class DynamicObstacleMgr : IManager
{
    private readonly Dictionary<string, DynamicObstaclePathSim> m_sims = new Dictionary<string, DynamicObstaclePathSim>();

    public float CurrentTime { get; private set; }

    public override void Initialize() { }

    public override void StartManager() { }

    public override void Shutdown()
    {
        m_sims.Clear();
    }

    public void LoadHole(SceneData scene, float simTime)
    {
        m_sims.Clear();
        CurrentTime = simTime;
        foreach (SceneDataWaypoints path in scene.Paths)
        {
            if (path.linePoints.Count > 0)
            {
                m_sims[path.name] = new DynamicObstaclePathSim(path, simTime);
            }
        }
    }

    public DynamicObstaclePathSim GetSim(string name)
    {
        DynamicObstaclePathSim sim;
        return m_sims.TryGetValue(name, out sim) ? sim : null;
    }

    void Update()
    {
        CurrentTime += Time.deltaTime;
        foreach (DynamicObstaclePathSim sim in m_sims.Values)
        {
            sim.Sim(CurrentTime, 500);
        }
    }

    /// <summary>
    /// Where a ball riding a moving obstacle is shown now.
    /// </summary>
    public Microsoft.Xna.Framework.Vector2 GetVisualPosition(DynamicObstacleFollower follower)
    {
        return follower.GetBallPosition(CurrentTime);
    }
}

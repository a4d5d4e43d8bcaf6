/*
 * Builds a path simulation for each named waypoint path that has at least one line point,
 * replacing the set loaded before.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Shared.Phy2D;


namespace Shared.Golf
{
    class DynamicObsPathMgr
    {
        private Dictionary<string, DynamicObstaclePathSim> m_sims = new Dictionary<string, DynamicObstaclePathSim>();
        public void Load(List<SceneDataWaypoints> paths)
        {
            m_sims.Clear();

            if (paths == null)
            {
                return;
            }

            foreach (SceneDataWaypoints p in paths)
            {
                if (p != null && p.linePoints != null && p.linePoints.Count > 0)
                {
                    // Dictionary.Add throws if two usable paths share a name.
                    m_sims.Add(p.name, new DynamicObstaclePathSim(p));
                }
            }
        }

        public void Update()
        {
        }
    }
}

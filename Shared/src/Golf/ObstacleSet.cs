/*
 * Groups a scene's obstacles under a name, id and type fixed at construction. Obstacles can be
 * added and fetched by position but not removed.
 */
using System;
using System.Collections.Generic;

// Represents a collection of obstacles used in a scene
namespace Shared.Golf
{
    public class ObstacleSet
    {
        private List<Obstacle> m_obstacles;

        public string ObstacleId
        {
            get;
            private set;
        }

        public string ObstacleName
        {
            get;
            private set;
        }

        public ObstacleType ObstacleType
        {
            get;
            private set;
        }

        public ObstacleSet(string name, string id, ObstacleType type)
        {
            m_obstacles = new List<Obstacle>();

            ObstacleName = name;
            ObstacleId = id;
            ObstacleType = type;
        }

        public void AddObstacle(Obstacle obstacle)
        {
            // Skips nulls and instances already in the list. Contains uses reference equality,
            // since Obstacle does not override Equals.
            if (obstacle != null && !m_obstacles.Contains(obstacle))
            {
                m_obstacles.Add(obstacle);
            }
        }

        public Obstacle GetObstacle(int index)
        {
            // Out-of-range indexes return null rather than throwing.
            if (index >= 0 && index < m_obstacles.Count)
            {
                return m_obstacles[index];
            }
            return null;
        }
    }
}

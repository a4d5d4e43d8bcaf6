/*
 * Wraps one placed collider from scene data and pairs it with the shared ObstacleData for its
 * type. It exposes the collider's position, rotation and a combined name.
 */
using Microsoft.Xna.Framework;

// An instance of an obstacle within an active scene
namespace Shared.Golf
{
    public class Obstacle
    {
        private SceneDataCollider m_colliderInfo;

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

        public string ColliderName
        {
            // Joins id and collider name with a dot: id A and collider B give A.B.
            get { return ObstacleId + "." + m_colliderInfo.m_name; }
        }

        // Shared data for that obstacle type/patch
        public ObstacleData ObsData
        {
            get;
            private set;
        }

        public Obstacle(ObstacleData obsData, SceneDataCollider baseCollider)
        {
            ObstacleId = baseCollider.m_obstacleId;
            ObstacleName = baseCollider.m_obstacleName;
            ObsData = obsData;
            m_colliderInfo = baseCollider;

        }

        public Vector2 Position
        {
            get { return m_colliderInfo.m_position.Vector; }
        }

        public float Rotation
        {
            get { return m_colliderInfo.m_rotationRad; }
        }

        public bool IsSensor
        {
            // Gravity obstacles are the only sensors. ObsData must be non-null here, or reading
            // this throws.
            get { return ObsData.ObstacleType == ObstacleType.Gravity; }
        }
    }
}

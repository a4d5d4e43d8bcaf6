using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Shared.Golf;

namespace Shared.Phy2D
{
    /// <summary>
    /// Moves an obstacle along its path's line points at the path's speed. The state is a function
    /// of sim time alone, so two sims of one path agree at any time. moveType "Loop" goes round the
    /// closed path, "PingPong" goes to the end and back, anything else goes once and stays at the
    /// end. pauseInfo waits x seconds on reaching relative distance y; rotateInfo turns at x degrees
    /// per second while moving from relative distance y on; independentRotationSpeed turns always.
    /// </summary>
    public class DynamicObstaclePathSim
    {
        // Half the interval over which the velocities are measured.
        private const float k_velocityStep = 0.005f;

        private readonly List<Vector2> m_points = new List<Vector2>();
        private readonly List<float> m_lengths = new List<float>();
        private readonly float m_length;
        private readonly float m_startRotation;

        public SceneDataWaypoints pathData { get; private set; }
        public Obstacle obstacle { get; set; }
        public List<Obstacle> surfaces { get; set; }

        public Vector2 CurrentPos { get; private set; }
        public float CurrentRotation { get; private set; }
        public Vector2 LinearVelocity { get; private set; }
        // Radians per second, as the physics bodies take it.
        public float AngularVelocity { get; private set; }

        public float CurrentRotationPositive
        {
            get { return (CurrentRotation % 360 + 360) % 360; }
        }

        /// <summary>
        /// The collider that moves along the path: its polygon, else its circle, else its box.
        /// </summary>
        public SceneDataCollider SceneCollider
        {
            get
            {
                if (pathData.polygonTarget != null && pathData.polygonTarget.m_points.Count > 0)
                {
                    return pathData.polygonTarget;
                }
                if (pathData.circleTarget != null && pathData.circleTarget.m_radius != 0)
                {
                    return pathData.circleTarget;
                }
                if (pathData.boxTarget != null && pathData.boxTarget.m_size != null && pathData.boxTarget.m_size.Vector != Vector2.Zero)
                {
                    return pathData.boxTarget;
                }
                return null;
            }
        }

        public DynamicObstaclePathSim(SceneDataWaypoints pathData) : this(pathData, 0)
        {
        }

        public DynamicObstaclePathSim(SceneDataWaypoints pathData, float simTime)
        {
            this.pathData = pathData;
            foreach (SceneDataVector2 p in pathData.linePoints)
            {
                m_points.Add(p.Vector);
            }
            if (IsLoop && m_points.Count > 1)
            {
                m_points.Add(m_points[0]);
            }
            for (int i = 1; i < m_points.Count; i++)
            {
                m_lengths.Add(Vector2.Distance(m_points[i - 1], m_points[i]));
                m_length += m_lengths[i - 1];
            }
            SceneDataCollider collider = SceneCollider;
            m_startRotation = collider == null ? 0 : collider.m_rotationRad / Math.Deg2Rad;
            Sim(simTime, 0);
        }

        private bool IsLoop { get { return pathData.moveType == "Loop"; } }
        private bool IsPingPong { get { return pathData.moveType == "PingPong"; } }
        private bool Moves { get { return m_length > 0 && pathData.speed > 0; } }

        public void ResetTo(float startTime, Obstacle obstacle, List<Obstacle> surfaces)
        {
            this.obstacle = obstacle;
            this.surfaces = surfaces;
            Sim(startTime, 0);
        }

        /// <summary>
        /// Puts the obstacle where it is at the sim time; the state does not depend on earlier calls.
        /// </summary>
        public void Sim(float simTime, int maxSteps)
        {
            CurrentPos = PositionAt(simTime);
            CurrentRotation = RotationAt(simTime) % 360;
            LinearVelocity = (PositionAt(simTime + k_velocityStep) - PositionAt(simTime - k_velocityStep)) / (2 * k_velocityStep);
            AngularVelocity = (RotationAt(simTime + k_velocityStep) - RotationAt(simTime - k_velocityStep)) / (2 * k_velocityStep) * Math.Deg2Rad;
        }

        private Vector2 PositionAt(float time)
        {
            if (m_points.Count == 0)
            {
                return Vector2.Zero;
            }
            return PointAt(PathDistance(Travelled(time)));
        }

        private float RotationAt(float time)
        {
            float rotation = m_startRotation + pathData.independentRotationSpeed * System.Math.Max(time, 0);
            if (!Moves || pathData.rotateInfo.Count == 0)
            {
                return rotation;
            }

            float travelled = Travelled(time);
            if (IsLoop || IsPingPong)
            {
                // Every traversal of the path turns by the same amount, going out or coming back.
                int traversals = (int)(travelled / m_length);
                rotation += traversals * TurnBetween(0, m_length);
                float rest = travelled - traversals * m_length;
                bool back = IsPingPong && traversals % 2 == 1;
                return rotation + (back ? TurnBetween(m_length - rest, m_length) : TurnBetween(0, rest));
            }
            return rotation + TurnBetween(0, travelled);
        }

        /// <summary>
        /// Degrees turned by rotateInfo while moving between two distances along the path.
        /// </summary>
        private float TurnBetween(float from, float to)
        {
            float turn = 0;
            for (int i = 0; i < pathData.rotateInfo.Count; i++)
            {
                float start = pathData.rotateInfo[i].y * m_length;
                float end = m_length;
                foreach (SceneDataVector2 other in pathData.rotateInfo)
                {
                    if (other.y * m_length > start && other.y * m_length < end)
                    {
                        end = other.y * m_length;
                    }
                }
                float overlap = System.Math.Min(end, to) - System.Math.Max(start, from);
                if (overlap > 0)
                {
                    turn += pathData.rotateInfo[i].x * overlap / pathData.speed;
                }
            }
            return turn;
        }

        /// <summary>
        /// The distance moved since time 0, pauses included, summed over every traversal.
        /// </summary>
        private float Travelled(float time)
        {
            if (!Moves || time <= 0)
            {
                return 0;
            }

            float traversalTime = m_length / pathData.speed;
            foreach (SceneDataVector2 pause in pathData.pauseInfo)
            {
                traversalTime += pause.x;
            }

            int traversals = (int)(time / traversalTime);
            if (!IsLoop && !IsPingPong && traversals > 0)
            {
                return m_length;
            }

            bool back = IsPingPong && traversals % 2 == 1;
            float remaining = time - traversals * traversalTime;
            float position = 0;
            List<SceneDataVector2> pauses = new List<SceneDataVector2>(pathData.pauseInfo);
            pauses.Sort((a, b) => (back ? b.y : a.y).CompareTo(back ? a.y : b.y));
            foreach (SceneDataVector2 pause in pauses)
            {
                float at = (back ? 1 - pause.y : pause.y) * m_length;
                float moveTime = (at - position) / pathData.speed;
                if (remaining <= moveTime)
                {
                    break;
                }
                remaining -= moveTime;
                position = at;
                if (remaining <= pause.x)
                {
                    remaining = 0;
                    break;
                }
                remaining -= pause.x;
            }
            return traversals * m_length + System.Math.Min(m_length, position + remaining * pathData.speed);
        }

        /// <summary>
        /// Where along the path, from its first point, a travelled distance leaves the obstacle.
        /// </summary>
        private float PathDistance(float travelled)
        {
            if (!Moves)
            {
                return 0;
            }
            if (IsLoop)
            {
                return travelled % m_length;
            }
            if (IsPingPong)
            {
                float cycle = travelled % (2 * m_length);
                return cycle <= m_length ? cycle : 2 * m_length - cycle;
            }
            return System.Math.Min(travelled, m_length);
        }

        private Vector2 PointAt(float distance)
        {
            for (int i = 0; i < m_lengths.Count; i++)
            {
                if (distance <= m_lengths[i])
                {
                    return m_lengths[i] > 0 ? Vector2.Lerp(m_points[i], m_points[i + 1], distance / m_lengths[i]) : m_points[i];
                }
                distance -= m_lengths[i];
            }
            return m_points[m_points.Count - 1];
        }
    }
}

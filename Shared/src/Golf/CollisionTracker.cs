/*
 * Keeps the set of obstacle colliders the ball currently touches, keyed by obstacle id plus
 * collider name, and reduces it to one priority collision: the entry whose ObstacleType has the
 * highest enum value. AddCollision and RemoveCollision update the set and recompute the priority
 * at once. SetFilter starts a cooldown of three SimUpdate calls during which the set is still kept
 * but the priority reads as null; the third call ends it and recomputes. The update counter only
 * labels log lines.
 */
using System.Collections.Generic;
using Shared.Phy2D;

namespace Shared.Golf
{
    // The tracker reports one priority collision at a time. It also provides a cool down on collisions so that the ball
    //   updates its state based on collision once instead of multiple times for one collision
    public class CollisionTracker
    {
        /// <summary>
        /// One tracked contact; ObsId and CollisionName together identify it, so one obstacle with
        /// several colliders yields several entries.
        /// </summary>
        public class CollisionInfo
        {
            public string CollisionName { get; set; }
            public string ObsName { get; set; }
            public string ObsId { get; set; }
            public ObstacleType ObsType { get; set; }
        }

        private List<CollisionInfo> m_collisions = new List<CollisionInfo>();
        private bool m_log;
        private CollisionInfo m_priority;
        private int m_filterCount = 0;
        private int m_updateCount = 0;

        public CollisionTracker(bool log)
        {
            m_log = log;
        }

        /// <summary>
        /// A priority of the Gravity type does not count as a collision here, and neither does the
        /// null priority seen during a filter cooldown.
        /// </summary>
        public bool HasCollisions { get { return (m_priority != null && m_priority.ObsType != ObstacleType.Gravity); } }

        public void AddCollision(Obstacle obstacle)
        {
            if(obstacle != null)
            {
                var id = obstacle.ObstacleId;
                var collisionName = obstacle.ColliderName;
                var entry = m_collisions.Find(info => info.ObsId == id && info.CollisionName == collisionName);
                // An id and collider name already present is not added twice; the existing entry
                // is kept.
                if (entry == null)
                {
                    DebugLog(m_updateCount + " Collision Tracker: .... Add Collision: " + id + " " + collisionName);
                    entry = new CollisionInfo();
                    entry.ObsId = obstacle.ObstacleId;
                    entry.ObsName = obstacle.ObstacleName;
                    entry.ObsType = obstacle.ObsData.ObstacleType;
                    entry.CollisionName = collisionName;
                    m_collisions.Add(entry);
                }
                else
                {
                    OLog.Log(m_updateCount + " Collision Tracker: .... Add Found collision: " + id + " " + collisionName);
                }
            }
            else
            {
                OLog.Log(m_updateCount + " Collision Tracker: .... Add Collision was Null ");
            }
            // Recomputed even for a null or duplicate obstacle, which leaves the result unchanged.
            UpdatePriority();
        }

        public void RemoveCollision(Obstacle obstacle)
        {
            if (obstacle != null)
            {
                var id = obstacle.ObstacleId;
                var collisionName = obstacle.ColliderName;

                var entry = m_collisions.Find(info => info.ObsId == id && info.CollisionName == collisionName);
                if (entry != null)
                {
                    DebugLog(m_updateCount + " Collision Tracker: .... Remove Collision: " + id + " " + collisionName);
                    m_collisions.Remove(entry);
                }
                else
                {
                    OLog.Log(m_updateCount + " Collision Tracker: .... Remove Collision not found: " + id + " " + collisionName);
                }
            }
            else
            {
                OLog.Log(m_updateCount + " Collision Tracker: .... Remove Collision was Null ");
            }
            UpdatePriority();
            
        }

        public CollisionInfo GetCollision()
        {
            return m_priority;
        }

        /// <summary>
        /// Clear drops the filter cooldown as well, but leaves the update counter running.
        /// </summary>
        public void Clear()
        {
            DebugLog("Collision Tracker: Clear");
            m_collisions = new List<CollisionInfo>();
            m_filterCount = 0;
            m_priority = null;
        }

        public void SimUpdate()
        {
            if(m_filterCount > 0)
            {
                DebugLog("Collision Tracker SimUpdate - Filter Count: " + m_filterCount);
                // Example: after SetFilter the count is 3; calls take it to 2, 1 and then 0, and
                // only on that third call is the priority recomputed from the contacts collected
                // meanwhile.
                if( --m_filterCount == 0)
                {
                    UpdatePriority();
                }
            }
            m_updateCount++;
        }

        private void UpdatePriority()
        {
            m_priority = null;
            foreach (var collision in m_collisions)
            {
                // Strict comparison keeps the earliest-added entry among equal types: for types
                // valued 2, 5, 5 in add order, the first 5 wins.
                if (m_priority == null || collision.ObsType > m_priority.ObsType)
                {
                    m_priority = collision;
                }
            }

            if (m_priority != null)
            {
                // During a cooldown the winner is found but discarded, so GetCollision returns
                // null.
                if (m_filterCount > 0)
                {
                    DebugLog(@">>>>>   Filtered: " + m_priority.ObsType.ToString());
                    m_priority = null;
                }
                else
                {
                    DebugLog(@">>>>>   Priority Collision: " + m_priority.ObsType.ToString());
                }
            }
            else
            {
                DebugLog(@">>>>>   No Collision");
            }
        }

        public void SetFilter()
        {
            // UpdatePriority runs after the count is set so the current priority is cleared at
            // once rather than on the next SimUpdate.
            m_filterCount = 3;
            UpdatePriority();
            m_updateCount = 0;
        }

        private void DebugLog(string inMessage)
        {
            if (m_log)
            {
                OLog.Log(inMessage);
            }
        }

    }
}

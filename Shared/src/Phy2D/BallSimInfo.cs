using Shared;
using System;
using System.Collections.Generic;

namespace Shared.Phy2D
{
    /// <summary>
    /// Class to store current ball information i.e. gravity, wind
    /// </summary>
    public class BallSimInfo
    {

        /// <summary>
        /// Hold gravity information used while simulating ball
        /// </summary>
        private class GravityInfo
        {
            /// <summary>
            /// Id for gravity information, used for tracking collisions
            /// </summary>
            public string Id { get; private set; }

            /// <summary>
            /// Speed of gravity magnitude
            /// </summary>
            public float Speed { get; private set; }

            /// <summary>
            /// Direction of gravity
            /// </summary>
            public Microsoft.Xna.Framework.Vector2 Direction { get; private set; }

            /// <summary>
            /// List of collider IDs
            /// </summary>
            List<string> m_colliderIds = new List<string>();

            /// <summary>
            /// Constructor to create from params
            /// </summary>
            public GravityInfo(string id, float speed, float rotation)
            {
                // Direction is set from rotation on creation, and SetGravityOverride refreshes it
                // on every entry.
                Id = id;
                Speed = speed;
                Direction = GetDirection(rotation);
            }

            /// <summary>
            /// Constructor to create from params
            /// </summary>
            public GravityInfo(string id, float speed, Microsoft.Xna.Framework.Vector2 direction)
            {
                Id        = id;
                Speed     = speed;
                Direction = direction;
            }

            /// <summary>
            /// Set direction based on rotation
            /// </summary>
            Microsoft.Xna.Framework.Vector2 GetDirection(float rotationRad)
            {
                float sin = (float)System.Math.Sin(rotationRad);
                float cos = (float)System.Math.Cos(rotationRad);
                // A rotation of 0 points along +Y, and pi points along -Y. The vector is unit
                // length, so Speed alone sets the size.
                return new Microsoft.Xna.Framework.Vector2(-sin, cos);
            }

            /// <summary>
            /// Update direction based on rotation
            /// </summary>
            public void UpdateDirection(float rotation)
            {
                Direction = GetDirection(rotation);
            }


            /// <summary>
            /// Get the current velocity of ball in neutral gravity mode
            /// </summary>
            public Microsoft.Xna.Framework.Vector2 Velocity
            {
                // Used for normal gravity, the gravity overrides and the wind alike, each as a
                // vector added into CurrentGravity.
                get { return Direction * Speed;}
            }

           
            /// <summary>
            /// Add a parent collider to the gravity data
            /// </summary>
            public void AddColliderId(string name)
            {
                // Duplicate collider ids are ignored, so repeated contacts from one collider count
                // once and one separation removes it.
                if (m_colliderIds.Contains(name) == false)
                {
                    m_colliderIds.Add(name);
                }
            }

            /// <summary>
            /// Remove a parent collider to the gravity data
            /// </summary>
            public void RemoveColliderId(string name)
            {
                if (m_colliderIds.Contains(name) == true)
                {
                    m_colliderIds.Remove(name);
                }
            }

            /// <summary>
            /// Check whether the gravity data has collider ids i.e. is still in effect
            /// </summary>
            public bool HasColliders
            {
                get { return m_colliderIds.Count > 0; }
            }
        }

        /// <summary>
        /// List of gravity IDs and affecting ID counts
        /// </summary>
        private List<GravityInfo> m_gravityOverrides = new List<GravityInfo>();

        /// <summary>
        /// Gravity velocity when not otherwise affected
        /// </summary>
        private GravityInfo m_gravityNormal;

        /// <summary>
        /// The wind is stored as a vector with a magnitude. It is null when cleared and is applied
        /// only while EnableWind is set.
        /// </summary>
        private GravityInfo m_wind;

        /// <summary>
        /// Current velocity of gravity based on ball position
        /// </summary>
        public Microsoft.Xna.Framework.Vector2 CurrentGravity { get; private set; }

        private bool m_windEnabled;
        public bool EnableWind 
        {
            get { return m_windEnabled; } 
            set 
            { 
                m_windEnabled = value;
                // Any change to the wind flag recalculates CurrentGravity straight away.
                UpdateGravity();
            }
        }

        /// <summary>
        /// Constructor for creating
        /// </summary>
        public BallSimInfo(float gravityMagnitude, float gravityDirectionDeg)
        {
            //Default/ no gravity setup
            m_gravityNormal    = new GravityInfo("normal", gravityMagnitude, Microsoft.Xna.Framework.MathHelper.ToRadians(gravityDirectionDeg));
            // The override list must exist before EnableWind is set, because setting it calls
            // UpdateGravity, which reads the list.
            m_gravityOverrides = new List<GravityInfo>();
            EnableWind = false;

            //Set current gravity as normal initially
            CurrentGravity = m_gravityNormal.Velocity;
        }

        /// <summary>
        /// Set a gravity override
        /// </summary>
        public void SetGravityOverride(string id, string colliderId, float speed, float rotationRad)
        {
            //Check for existing gravity info by id
            GravityInfo gravity = m_gravityOverrides.Find(entry => entry.Id == id);

            //If not found, create a new gravity info
            if (gravity == null) 
            {
                // When the zone is first entered, its speed is fixed. Later entries only update
                // its direction and collider set.
                gravity = new GravityInfo(id, speed, rotationRad);
                m_gravityOverrides.Add(gravity);
            }

            //Update the info with id
            gravity.AddColliderId(colliderId);
            // The rotation from the latest contact is used, so a zone that rotates changes the
            // direction of gravity while the ball is inside.
            gravity.UpdateDirection(rotationRad); //update with most recent rotation
            UpdateGravity();
        }

        /// <summary>
        /// Remove a gravity override
        /// </summary>
        public void RemoveGravityOverride(string id, string colliderId)
        {
            //Check for existing gravity info by id
            GravityInfo gravity = m_gravityOverrides.Find(entry => entry.Id == id);
            if (gravity != null)
            {
                gravity.RemoveColliderId(colliderId);

                //remove gravity info if no more colliders are calling for the override
                if (gravity.HasColliders == false)
                {
                    // The zone ends only when its last collider separates. Its direction and speed
                    // are lost with it.
                    m_gravityOverrides.Remove(gravity);
                }
            }
            // Gravity is recalculated even when the id is unknown, so CurrentGravity stays in step
            // with the lists.
            UpdateGravity();
        }

        /// <summary>
        /// Set wind
        /// </summary>
        public void SetWind(Microsoft.Xna.Framework.Vector2 direction, float speed)
        {
            m_wind = new GravityInfo("wind", speed, direction);
            UpdateGravity();
        }

        /// <summary>
        /// Clear wind
        /// </summary>
        public void ClearWind()
        {
            m_wind = null;
            UpdateGravity();
        }

        /// <summary>
        /// Private method to update the gravity data
        /// </summary>
        void UpdateGravity()
        {
            //If no overrides, use normal, else start with zero direction
            Microsoft.Xna.Framework.Vector2 newGravity;
            // Overrides replace normal gravity rather than adding to it. Overlapping zones add
            // their vectors together.
            if (m_gravityOverrides.Count == 0)
            {
                newGravity = m_gravityNormal.Velocity;
            }
            else
            {
                newGravity = new Microsoft.Xna.Framework.Vector2(0.0f, 0.0f);
                int gravityCount = 0;

                //update gravity based on overrides
                foreach (GravityInfo g in m_gravityOverrides)
                {
                    ++gravityCount;
                    // Example: zones of (0, 5) and (3, 0) give (3, 5), with no normal gravity
                    // included.
                    newGravity += (g.Direction * g.Speed);
                }

                //Debug
                if (gravityCount > 1)
                {
                    OLog.Log("Gravity mod more than 1:  " + gravityCount);
                }
            }

            //Add wind to current gravity
            if (m_wind != null && EnableWind)
            {
                // Wind is added on top of normal or overridden gravity alike, as a constant
                // acceleration.
                newGravity += m_wind.Velocity;
            }
            
            CurrentGravity = newGravity;
        }
    }
}

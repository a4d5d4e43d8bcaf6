using Shared;
using System;
using System.Collections.Generic;

namespace Shared.Phy2D
{
    /// <summary>
    /// Class for handling the simulation of the ball in the physics sim
    /// </summary>
    public class BallSim
    {
        /// <summary>
        /// Are logs enabled?
        /// </summary>
        public bool EnableLog { get; private set; }

        /// <summary>
        /// Path of last run
        /// </summary>
        public List<NetPacketBallFlight.BallInfo> BallPath { get; private set; }

        /// <summary>
        /// Club stats are optional; a null value adds nothing to the power or spin friction
        /// factors, so both stay at a factor of 1.0.
        /// </summary>
        private Shared.Golf.GolfClubStats m_golfClubStats = null;

        /// <summary>
        /// The physics module of the current boost. SetBoost replaces it and calls OnDisable on the
        /// old one before dropping it.
        /// </summary>
        private Shared.Golf.BallBoostPhysics m_boostPhysics = null;

        /// <summary>
        /// Modules for sim stats/params
        /// </summary>
        private Shared.Golf.BallBoostStats m_boostStats = null;

        /// <summary>
        /// Ball damper that handles the simulation of friction and deceleration
        /// </summary>
        public BallDamper BallDamper { get; private set; } = null;

        /// <summary>
        /// Ball Sim information i.e. wind and gravity
        /// </summary>
        private BallSimInfo m_ballSimInfo = null;

        /// <summary>
        /// Tracks which obstacles the ball is touching right now. Wind, damping and the collision
        /// actions all depend on whether it has collisions.
        /// </summary>
        private Shared.Golf.CollisionTracker m_collisionTracker = null;

        /// <summary>
        /// Handle to the physics ball
        /// </summary>
        public PhysicsBall MyBall { get; private set; } = null;

        /// <summary>
        /// Action for collision 
        /// </summary>
        public enum CollisionAction
        {
            /// <summary>
            /// Let the ball keep simulating.
            /// </summary>
            None,
            /// <summary>
            /// Zero the ball's velocities and end the sim run after the current update.
            /// </summary>
            Stop,
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="log">Whether or not to use logs</param>
        public BallSim(bool log)
        {
            EnableLog = log;
            // m_physSim is declared lower down but must be set here, before the damper is
            // configured from its PhysicsData.
            m_physSim = PhySim.Instance;

            //Create and configure ball damper
            BallDamper = new BallDamper();
            PhysicsData physData = m_physSim.PhysicsData;
            BallDamper.SetLinearDamping(physData.BallLinearDampingOn);
            BallDamper.SetAngularDamping(physData.BallAngularDampingOn);
            BallDamper.SetBounceDamping(physData.BallBounceDampingOff);
            BallDamper.SetFrictionDamping(physData.BallFrictionDampingOn, physData.BallFrictionDampingOff);
            // The damper starts switched off. StartNewFlight and RestartSpin update it from the
            // collision state when a shot begins.
            BallDamper.DampingOff();
            BallPath = new List<NetPacketBallFlight.BallInfo>();

            //Create Ball SIm information
            m_ballSimInfo     = new BallSimInfo(9.8f, 180.0f);
            // With gravity of 9.8 at 180 degrees, BallSimInfo gives a direction of (-sin 180, cos
            // 180) = (0, -1), so normal gravity is (0, -9.8).
            m_collisionTracker = new Golf.CollisionTracker(EnableLog);
        }
        /// <summary>
        /// Set the information about the golf club in order to determine the golf shots
        /// </summary>
        public void SetClubStats(Golf.GolfClubStats stats)
        {
            m_golfClubStats = stats;
        }

        /// <summary>
        /// Start hole called after map load
        /// </summary>
        public void StartHole(Microsoft.Xna.Framework.Vector2 location)
        {
            OLog.Log("Ball Sim: Start Hole.. created ball");
            // Each hole gets a fresh ball. Callbacks and the damper must be attached before
            // SetBallPosition, because the null step it runs can already fire collision callbacks.
            MyBall = m_physSim.CreateBall();
            MyBall.SetCallbacks(this.OnCollision, this.OnSeparation, this.OnSimUpdate);
            BallDamper.SetBall(MyBall);
            // Contacts from the last hole must not carry over, or wind would stay off and the
            // damper would read stale state; the null step then registers the new ones.
            m_collisionTracker.Clear();
            SetBallPosition(location);
        }

        /// <summary>
        /// End hole called after map unload
        /// </summary>
        public void UnloadHole()
        {
            // Once this runs MyBall is null, so any shot, spin or RunSim made before the next
            // StartHole would dereference null.
            m_physSim.RemoveBall(MyBall);
            MyBall = null;
            BallDamper.Clear();
            OLog.Log("Ball Sim: End Hole.. removed ball");
        }


        /// <summary>
        /// Set the location of the player
        /// </summary>
        public void SetShotLocation(Microsoft.Xna.Framework.Vector2 location)
        {
            OLog.Log("Ball Sim - Setting ball location: " + location.X + " " + location.Y);
            SetBallPosition(location);
        }


        /// <summary>
        /// Start a shot on the fairway 
        /// </summary>
        public bool FairwayShot(Microsoft.Xna.Framework.Vector2 ballPosition, Microsoft.Xna.Framework.Vector2 ballDirection, float ballPower)
        {
            // The input is clamped to 0..1 and then lifted to at least MinHitThreshold, so even a
            // zero input still moves the ball.
            ballPower = GetPowerRatio(ballPower, GolfData.MinHitThreshold);
            bool isPowerShot = false;
            // The test uses the ratio after it is lifted, not the raw input. A value equal to the
            // threshold does not count as a power shot.
            if (ballPower > GolfData.PowerShotThreshold)
            {
                isPowerShot = true;
            }
            // Club and boost power factors apply only to fairway shots. Putts use PuttPower with
            // no modifiers.
            StartNewFlight(ballPosition, ballDirection, ballPower * GolfData.ShotPower * GetPowerFactor(), false);
            return isPowerShot;
        }


        /// <summary>
        /// Start the ball when putting
        /// </summary>
        public void Putt(Microsoft.Xna.Framework.Vector2 ballPosition, Microsoft.Xna.Framework.Vector2 ballDirection, float ballPower)
        {
            ballPower = GetPowerRatio(ballPower, GolfData.MinHitThreshold);
            StartNewFlight(ballPosition, ballDirection, ballPower * GolfData.PuttPower, true);
        }

        /// <summary>
        /// Add spin to the ball in flight
        /// </summary>
        public void Spin(float spinAmplitude, NetPacketBallFlight.BallInfo ballInfo)
        {
            // The clamp to -1..1 caps angular velocity at plus or minus SpinPower. The sign sets
            // the spin direction.
            spinAmplitude = Shared.Math.Clamp(spinAmplitude, -1.0f, 1.0f);
            float power = spinAmplitude * GolfData.SpinPower;
            OLog.Log("Ball Spin ---- Position: " + ballInfo.Position.X + "," + ballInfo.Position.Y + " Vel: " + ballInfo.LinearVelocity.X + "," + ballInfo.LinearVelocity.Y);
            RestartSpin(ballInfo, power);
        }


        /// <summary>
        /// Restore boost modules that adjust gravity
        /// </summary>
        /// <param name="simTime">Sim time</param>
        public void RestoreBoost(float simTime)
        {
            if (m_boostPhysics != null)
            {
                m_boostPhysics.Restore(this, simTime);
            }
        }

        /// <summary>
        /// Run the sim until complete or limit reached
        /// </summary>
        public bool RunSim(float durationLimit, float simStartTime)
        {
            // GetSimTime counts from this value, so boost collision filters see absolute time
            // rather than time since this run began.
            m_simStartTime = simStartTime;
            // Wind and gravity are pushed to the world before stepping, because the collision
            // callbacks only update them once contacts change.
            UpdateWind();
            UpdateGravity();
            return m_physSim.RunBallSim(MyBall, durationLimit, simStartTime);
        }


        public void FinishSim()
        {
        }

        /// <summary>
        /// Get the power relative to the min power
        /// </summary>
        private float GetPowerRatio(float inVal, float minVal)
        {
            // Example: with a minimum of 0.2 and an input of 0.5, the result is 0.2 + (1 - 0.2) *
            // 0.5 = 0.6.
            inVal = Math.Clamp01(inVal);
            return Math.Lerp(minVal, 1.0f, inVal);
        }

        /// <summary>
        /// Start the ball moving using the magnitude of the force
        /// </summary>
        public void StartDirectFlight(Microsoft.Xna.Framework.Vector2 ballPosition, Microsoft.Xna.Framework.Vector2 ballDirection, float force)
        {
            StartNewFlight(ballPosition, ballDirection, force, false);
        }


        /// <summary>
        /// Start the ball with the specified power and direction
        /// </summary>
        private void StartNewFlight(Microsoft.Xna.Framework.Vector2 ballPosition, Microsoft.Xna.Framework.Vector2 ballDirection, float ballPower, bool putting)
        {
            // Putts keep their current collision filter and damping, since the ball usually starts
            // in contact with the green.
            if (putting == false)
            {
                //Reset filter for start of shot
                m_collisionTracker.SetFilter();
                BallDamper.UpdateDamping(m_collisionTracker.HasCollisions, 0);
            }


            SetBallPosition(ballPosition);
            // A new list is made rather than cleared, so a path handed out after the last run
            // stays untouched.
            BallPath = new List<NetPacketBallFlight.BallInfo>();
            UpdateFriction();

            // A zero direction has no normal. It gives NaN components, and OnSimUpdate then stops
            // the sim on its first update.
            Microsoft.Xna.Framework.Vector2 normalDir = Microsoft.Xna.Framework.Vector2.Normalize(ballDirection);
            OLog.Log("BallSim: Starting Ball Pos: " + ballPosition.X + " " + ballPosition.Y + " -> Dir: " + normalDir.X + " " + normalDir.Y + " Power: " + ballPower);

            // An impulse changes velocity by impulse divided by mass, so the same power gives a
            // different launch speed if the ball's mass changes.
            MyBall.ApplyLinearImpulse(normalDir * ballPower);
        }

        /// <summary>
        /// Get the friction factor from golf club and boost
        /// </summary>
        private void UpdateFriction()
        {
            float frictionFactor = 0.0f;

            //add golf club friction factor
            if (m_golfClubStats != null)
            {
                frictionFactor += m_golfClubStats.SpinFrictionFactor;
            }

            //Add boost friction factor
            if (m_boostStats != null)
            {
                frictionFactor += m_boostStats.SpinFrictionFactor;
            }

            // Spin friction factors add together and scale a base of 1. For example, club 0.2 plus
            // boost 0.1 gives a factor of 1.3.
            BallDamper.SetFrictionFactor(1.0f + frictionFactor);
        }

        /// <summary>
        /// Get the power factor from golf club and boost
        /// </summary>
        private float GetPowerFactor()
        {
            float powerFactor = 0.0f;

            //add golf club power factor
            if (m_golfClubStats != null)
            {
                powerFactor += m_golfClubStats.PowerFactor;
            }

            //Add boost power factor
            if (m_boostStats != null)
            {
                powerFactor += m_boostStats.PowerFactor;
            }

            // Power factors add together, not multiply. For example, club 0.1 plus boost 0.25
            // gives 1.35 times the shot power.
            return 1.0f + powerFactor;
        }


        /// <summary>
        /// Restart the flight of the ball from the specified location
        /// </summary>
        private void RestartSpin(NetPacketBallFlight.BallInfo info, float spin)
        {
            if (EnableLog == true)
            {
                OLog.Log("Ball Sim ---- Spin");
            }

            //Reset filter for start of shot
            m_collisionTracker.SetFilter();
            // Spin restarts a flight in mid-air, so the collision filter and damping are reset the
            // same way as for a drive.
            BallDamper.UpdateDamping(m_collisionTracker.HasCollisions, 0);

            // SetBallPosition zeroes the velocities. The linear velocity saved in the path sample
            // and the spin must be set after it.
            SetBallPosition(info.Position);
            BallPath = new List<NetPacketBallFlight.BallInfo>();
            BallDamper.EnableFriction();
            UpdateFriction();

            MyBall.LinearVelocity  = info.LinearVelocity;
            MyBall.AngularVelocity = spin;

            if (EnableLog == true)
            {
                OLog.Log("Spin Info -  LV: " + MyBall.LinearVelocity.X + " " + MyBall.LinearVelocity.Y + " AV: " + MyBall.AngularVelocity);
                OLog.Log("RestartFlight - Gravity: " + m_ballSimInfo.CurrentGravity.X + "," + m_ballSimInfo.CurrentGravity.Y);
            }
        }

        /// <summary>
        /// Register collisions
        /// </summary>
        private bool OnCollision(Golf.Obstacle obstacle)
        {   
            // A null obstacle means the contact has no Obstacle user data on either fixture. The
            // ball is stopped rather than left to roll on unknown geometry.
            if (obstacle == null)
            {
                OLog.Log("!!!!!!!!!!!!!!!!!!!!!!     Collision is not obstacle");
                StopSim();
                // Returning true keeps the contact, so the ball still bounces or rests on what it
                // hit.
                return true;
            }
            OLog.Log("OnCollision Obstacle: " + obstacle.ObstacleName + " " + obstacle.ObsData.ObstacleType + " " + obstacle.ObstacleId + " " + obstacle.ColliderName);

            m_collisionTracker.AddCollision(obstacle);
            
            //Handle wind and gravity
            if (obstacle.ObsData.ObstacleType == Golf.ObstacleType.Gravity)
            {
                // Gravity zones are counted per collider, so one zone made of several colliders
                // stays in effect until the ball leaves all of them.
                m_ballSimInfo.SetGravityOverride(obstacle.ObstacleId, obstacle.ColliderName, obstacle.ObsData.OptData.GetFloat(), obstacle.Rotation);
            }

            //Determine if ball should be stopped, or modified via boost
            Golf.CollisionTracker.CollisionInfo collisionInfo = m_collisionTracker.GetCollision();
            var action = CollisionAction.None;

            if (collisionInfo != null)
            {
                // The cup always stops the ball, even when a boost would filter the collision in
                // another way.
                if (collisionInfo.ObsType == Golf.ObstacleType.Cup)
                {
                    action = CollisionAction.Stop;
                }
                else if (m_boostPhysics != null)
                {
                    action = m_boostPhysics.CollisionFilter(this, collisionInfo.ObsType, GetSimTime());
                }
                else
                {
                    action = Golf.BallBoostPhysics.CollisionFilterNormal(collisionInfo.ObsType);
                }

                if (action == CollisionAction.Stop)
                {
                    StopSim();
                }
            }
            // Wind only acts while the ball is touching nothing.
            UpdateWind();
            return true;
        }

        /// <summary>
        /// Separation of ball from geometry with collider
        /// </summary>
        private void OnSeparation(Golf.Obstacle obstacle)
        {
            // Without an obstacle there is no tracked entry or gravity zone to remove.
            if (obstacle == null) return;
            
            m_collisionTracker.RemoveCollision(obstacle);

            //Clear gravity overrides
            if (obstacle.ObsData.ObstacleType == Golf.ObstacleType.Gravity)
            {
                m_ballSimInfo.RemoveGravityOverride(obstacle.ObstacleId, obstacle.ColliderName);
            }

            UpdateWind();
        }


        /// <summary>
        /// Handle the sim update callback
        /// </summary>
        private void OnSimUpdate()
        {
            // A NaN position would spread into every later sample, so the run ends here and the
            // bad sample is never recorded.
            if (float.IsNaN(MyBall.Position.X) || float.IsNaN(MyBall.Position.Y))
            {
                OLog.LogError("Sim Update Error:  Ball Position is NaN");
                StopSim();
                return;
            }

            //Append ball information to path list
            Golf.ObstacleType obsType = Golf.ObstacleType.Unknown;
            string obsId = "";
            string obsName = "";
            string collisionName = "";           
            Golf.CollisionTracker.CollisionInfo collisionInfo = m_collisionTracker.GetCollision();
            if (collisionInfo != null)
            {
                obsType = collisionInfo.ObsType;
                obsId   = collisionInfo.ObsId;
                obsName = collisionInfo.ObsName;
                collisionName = collisionInfo.CollisionName;
            }
            // One sample is recorded per update. GetSimTime relies on this to turn the path count
            // into time.
            BallPath.Add(new NetPacketBallFlight.BallInfo(MyBall.Position, MyBall.LinearVelocity, MyBall.AngularVelocity, obsId, obsName, obsType));

            //Update gravity
            UpdateGravity();

            // The tracker is updated after the sample is recorded, so the sample shows the
            // collision state the ball had during this step.
            m_collisionTracker.SimUpdate();
           
            //Check if we can start damping post collision
            BallDamper.UpdateDamping(m_collisionTracker.HasCollisions, BallPath.Count);

            //Safety - stop sim if things have gone too far
            if (BallPath.Count > 2000)
            {
                StopSim();
                OLog.LogError("BallSim - ball path exceeded safety, stopping ball");
            }
        }

        /// <summary>
        /// Update the gravity based on the Ball physics info
        /// </summary>
        private void UpdateGravity()
        {
            m_physSim.SetGravity(m_ballSimInfo.CurrentGravity);
        }


        /// <summary>
        /// Stop the sim from updating and stop the ball moving
        /// </summary>
        private void StopSim()
        {
            //Clear the velocities of the ball
            MyBall.LinearVelocity = new Microsoft.Xna.Framework.Vector2(0.0f, 0.0f);
            MyBall.AngularVelocity = 0.0f;
            MyBall.StopSim();
        }


        /// <summary>
        /// Debug Log of ball path
        /// </summary>
        private void DebugDumpBallPath()
        {
            OLog.Log("Ball Path -----");
            foreach (NetPacketBallFlight.BallInfo info in BallPath)
            {
                OLog.Log("Pos: " + info.Position + " LV: " + info.LinearVelocity + " AV: " + info.AngularVelocity + " Collision: " + info.ObstacleId);
            }
            OLog.Log("End Ball Path -----");
        }


        /// <summary>
        /// Set whether the physics sim should use wind
        /// </summary>
        public void SetWind(bool enabled, float speed, Microsoft.Xna.Framework.Vector2 direction)
        {
            if (enabled == true)
            {
                m_ballSimInfo.EnableWind = true;
                m_ballSimInfo.SetWind(direction, speed);
            }
            else
            {
                m_ballSimInfo.ClearWind();
            }
        }


        /// <summary>
        /// Update the ball collision info on wind
        /// </summary>
        public void UpdateWind()
        {
            // Setting EnableWind recalculates CurrentGravity in BallSimInfo. The physics world
            // only picks it up at the next UpdateGravity call.
            m_ballSimInfo.EnableWind = !m_collisionTracker.HasCollisions;
        }

        /// <summary>
        /// Clear boost and reset membes after shot completion
        /// </summary>
        public void OnShotComplete()
        {
            // The boost is cleared after each shot, so its modifiers cannot carry into the next
            // one.
            SetBoost(null);
        }


        /// <summary>
        /// Set the boost being used
        /// </summary>
        public void SetBoost(Golf.BallBoost boost)
        {
            // The old physics module gets OnDisable before the new modules are made, so it can
            // undo its changes first.
            m_boostStats = null;
            if (m_boostPhysics != null)
            {
                m_boostPhysics.OnDisable(this);
                m_boostPhysics = null;
            }

            if (boost != null)
            {
                OLog.Log("Loading Boost");
                // A boost may provide stats only, physics only, both, or neither. Each null is
                // handled on its own.
                Golf.BallBoost.CreateModules(boost, out m_boostStats, out m_boostPhysics);

                if (m_boostStats != null)
                {
                    OLog.Log("Boost has stats module");
                }

                if (m_boostPhysics != null)
                {
                    OLog.Log("Bosot has physics module");
                }

                if (m_boostPhysics != null)
                {
                    m_boostPhysics.OnEnable(this);
                }
            }
            else
            {
                OLog.Log("Clear Boost");
            }


        }

        /// <summary>
        /// Set the ball position
        /// Wakes the ball up so it can be simmed
        /// </summary>
        private void SetBallPosition(Microsoft.Xna.Framework.Vector2 location)
        {
            if (EnableLog == true)
            {
                OLog.Log("Set Ball Position: " + location.X + " " + location.Y);
                MyBall.DumpBallStats();
            }

            MyBall.Position = location;
            // Position, rotation and velocities are all reset, so nothing from the last flight
            // carries into the new one.
            MyBall.Rotation = 0.0f;
            MyBall.LinearVelocity = new Microsoft.Xna.Framework.Vector2(0.0f, 0.0f);
            MyBall.AngularVelocity = 0.0f;

            //Stablise ball at new location
            MyBall.NullStep();
            if (EnableLog == true)
            {
                OLog.Log("Stabilization");
                MyBall.DumpBallStats();
            }
        }


        /// <summary>
        /// Start time of sim
        /// </summary>
        private float m_simStartTime;

        /// <summary>
        /// Physics sim instance
        /// </summary>
        private PhySim m_physSim = null;

        /// <summary>
        /// Get the current sim time based on path and simstart time
        /// </summary>
        private float GetSimTime()
        {
            // Example: with a start of 2.0 and 50 samples at a sample time of 0.02, the sim time
            // is 2.0 + 50 * 0.02 = 3.0.
            return m_simStartTime + BallPath.Count * Shared.Globals.phySampleTime;
        }

    }
}

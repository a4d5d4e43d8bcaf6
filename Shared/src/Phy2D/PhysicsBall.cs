/*
 * Wraps a Farseer body as the simulated golf ball, so the rest of the sim works through
 * PhysicsBallBase members. SetBall hooks the body's collision and separation events. Each event
 * resolves the touched Obstacle from fixture or body user data and passes it to the callbacks
 * BallSim registers through SetCallbacks. A single stop flag links the two sides: StopSim sets it,
 * SimUpdate runs the update callback and then reports whether to continue, and SimStarted clears
 * it before the next run.
 */
using System;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Shared;
using Shared.Golf;


namespace Shared.Phy2D
{
    public class PhysicsBall : PhysicsBallBase
    {
        /// <summary>
        /// Callback raised when the ball collides with an obstacle
        /// </summary>
        public delegate bool CollisionCallback(Obstacle obs);

        /// <summary>
        /// Its bool result goes back to Farseer from OnCollision, where false would disable the
        /// contact; BallSim.OnCollision returns true on every path.
        /// </summary>
        private CollisionCallback onCollisionCallback;
        /// <summary>
        /// Gets null when neither fixture carries an Obstacle, and BallSim.OnSeparation returns
        /// early in that case.
        /// </summary>
        private Action<Obstacle> onSeperationCallback;
        /// <summary>
        /// Runs at the start of SimUpdate, before the stop flag is read. A StopSim made inside it
        /// ends the run in that same update; BallSim does this on a NaN position or once the path
        /// passes 2000 samples.
        /// </summary>
        private Action onSimUpdateCallback;

        /// <summary>
        /// Whether the sim has been asked to stop
        /// </summary>
        private bool m_stopSim;

        /// <summary>
        /// Constructor
        /// </summary>
        public PhysicsBall() { }

        /// <summary>
        /// Destructor
        /// </summary>
        ~PhysicsBall()
        {
            // Ball stays null if SetBall was never called, so handlers are only removed when they
            // could have been added.
            if (this.Ball != null)
            {
                this.Ball.OnCollision -= OnCollision;
                this.Ball.OnSeparation -= OnSeperation;
            }
        }

        /// <summary>
        /// Set the farseer ball
        /// </summary>
        public override void SetBall(FarseerPhysics.Dynamics.Body ball)
        {
            base.SetBall(ball);
            // The handlers go on the body now held in Ball, so that body's contacts reach the
            // registered callbacks.
            this.Ball.OnCollision += OnCollision;
            this.Ball.OnSeparation += OnSeperation;
        }

        /// <summary>
        /// Set the callbacks that allow the container to understand what physics events have occurred.
        /// </summary>
        public void SetCallbacks(CollisionCallback onCollision, Action<Obstacle> onSeperation, Action onUpdate)
        {
            // Any of the three may be null; each wrapper checks its callback and does nothing, or
            // keeps the contact, when it is missing.
            onCollisionCallback   = onCollision;
            onSeperationCallback  = onSeperation;
            onSimUpdateCallback   = onUpdate;
        }


        /// <summary>
        /// Like every property below, the getter returns a zero value when no body is set and the
        /// setter then does nothing, so nothing throws before SetBall.
        /// </summary>
        public override Microsoft.Xna.Framework.Vector2 Position
        {
            get
            {
                if (Ball == null) return new Microsoft.Xna.Framework.Vector2(0, 0);
                return Ball.Position;
            }

            set
            {
                if (Ball != null)
                {
                    Ball.Position = new Microsoft.Xna.Framework.Vector2(value.X, value.Y);
                }
            }
        }

        public override float Rotation
        {
            get
            {
                if (Ball == null) return 0.0f;
                return Ball.Rotation;
            }
            set
            {
                if (Ball != null)
                {
                    Ball.Rotation = value;
                }
            }
        }

        public override Microsoft.Xna.Framework.Vector2 LinearVelocity
        {
            get
            {
                if (Ball == null) return new Microsoft.Xna.Framework.Vector2(0, 0);
                return Ball.LinearVelocity;
            }

            set
            {
                if (Ball != null)
                {
                    Ball.LinearVelocity = new Microsoft.Xna.Framework.Vector2(value.X, value.Y);
                }
            }
        }

        public override float AngularVelocity
        {
            get
            {
                if (Ball == null) return 0.0f;
                return Ball.AngularVelocity;
            }
            set
            {
                if (Ball != null)
                {
                    Ball.AngularVelocity = value;
                }
            }
        }

        public override float LinearDamping
        {
            get
            {
                if (Ball == null) return 0.0f;
                return Ball.LinearDamping;
            }
            set
            {
                if (Ball != null)
                {
                    Ball.LinearDamping = value;
                }
            }
        }

        public override float AngularDamping
        {
            get
            {
                if (Ball == null) return 0.0f;
                return Ball.AngularDamping;
            }
            set
            {
                if (Ball != null)
                {
                    Ball.AngularDamping = value;
                }
            }
        }

        /// <summary>
        /// Bounce is the Farseer body's Restitution under another name.
        /// </summary>
        public override float Bounce
        {
            get
            {
                if (Ball == null) return 0.0f;
                return Ball.Restitution;
            }
            set
            {
                if (Ball != null)
                {
                    Ball.Restitution = value;
                }
            }
        }

        public override float Friction
        {
            get
            {
                if (Ball == null) return 0.0f;
                return Ball.Friction;
            }
            set
            {
                if (Ball != null)
                {
                    Ball.Friction = value;
                }
            }
        }

        /// <summary>
        /// NullStep sets this to true so Farseer, which does not step sleeping bodies, includes the
        /// ball.
        /// </summary>
        public override bool Awake
        {
            get
            {
                if (Ball == null)  return false;
                return Ball.Awake;
            }
            set
            {
                if (Ball != null)
                {
                    Ball.Awake = value;
                }
            }
        }

        public override bool IgnoreGravity
        {
            get
            {
                if (Ball == null) return false;
                return Ball.IgnoreGravity;
            }
            set
            {
                if (Ball != null)
                {
                    Ball.IgnoreGravity = value;
                }
            }
        }

        /// <summary>
        /// Farseer changes velocity by impulse times inverse mass. BallSim passes a unit direction
        /// times shot power, so with power 10 and a mass of 2, the speed rises by 5.
        /// </summary>
        public override void ApplyLinearImpulse(Microsoft.Xna.Framework.Vector2 impulse)
        {
            if (Ball != null)
            {
                Ball.ApplyLinearImpulse(impulse);
            }
        }

        public override void ApplyAngularImpulse(float impulse)
        {
            if (Ball != null)
            {
                Ball.ApplyAngularImpulse(impulse);
            }
        }


        /// <summary>
        /// Collision callback set by the container
        /// </summary> 
        private bool OnCollision(Fixture fixtureA, Fixture fixtureB, FarseerPhysics.Dynamics.Contacts.Contact contact)
        {
            // Returning true leaves the contact enabled when no callback is registered.
            if (onCollisionCallback == null)
            {
                return true;
            }
            
            // obs may be null here; BallSim.OnCollision stops the sim for a contact with no
            // Obstacle.
            Obstacle obs = GetObstacle(fixtureA, fixtureB);
            return onCollisionCallback(obs);
        }

        /// <summary>
        /// Seperation callback set by the container
        /// </summary> 
        private void OnSeperation(Fixture fixtureA, Fixture fixtureB)
        {
            if (onSeperationCallback == null) return;
            Obstacle obs = GetObstacle(fixtureA, fixtureB);
            onSeperationCallback(obs);
        }

        /// <summary>
        /// fixtureA is checked first, and fixtureB is only examined when fixtureA yields no
        /// Obstacle.
        /// </summary>
        private Obstacle GetObstacle(Fixture fixtureA, Fixture fixtureB)
        {
            Obstacle obs = GetUserData(fixtureA);
            if (obs == null)
            {
                obs = GetUserData(fixtureB);
            }
            return obs;
        }

        private Obstacle GetUserData(Fixture fixture)
        {
            object userdata = null;
            if (fixture != null)
            {
                // Fixture user data wins over body user data. If the fixture holds a non-null
                // object that is not an Obstacle, the body is never checked and the result is
                // null.
                if (fixture.UserData != null)
                {
                    userdata = fixture.UserData;
                }
                else if(fixture.Body != null)
                {
                    // Covers bodies whose Obstacle is stored on the body rather than on the
                    // fixture.
                    userdata = fixture.Body.UserData;
                }
            }
            return userdata as Obstacle;
        }



        /// <summary>
        /// Called before sim run
        /// </summary>
        public override void SimStarted()
        {
            // Clearing the flag lets a ball stopped in the previous run, for example at the cup,
            // be simulated again.
            m_stopSim = false;
        }


        /// <summary>
        /// Sim update called for processing before step
        /// </summary>
        public override bool SimUpdate()
        {
            if (onSimUpdateCallback != null)
            {
                onSimUpdateCallback();
            }

            if (m_stopSim == true)
            {
                OLog.Log("Ball: Sim Stopping");
            }

            // Returns false once StopSim has set the flag, including a call from the callback
            // above; the flag stays set until SimStarted.
            return !m_stopSim;
        }

        public override bool IsSimStopped()
        {
            return m_stopSim;
        }


        /// <summary>
        /// Sim update complete
        /// </summary>
        public override void SimComplete()
        {
        }



        /// <summary>
        /// Stop the sim from running ie. at the cup
        /// </summary>
        public void StopSim()
        {
            // Only sets the flag. BallSim.StopSim zeroes the velocities first, and the run ends
            // when SimUpdate next reports the flag.
            m_stopSim = true;
        }

        /// <summary>
        /// BallSim calls this only when logging is on, before and after NullStep in
        /// SetBallPosition.
        /// </summary>
        public override void DumpBallStats()
        {
            String dump = "";
            dump += " Pos: " + Ball.Position.X + " " + Ball.Position.Y;
            dump += " L Vel: " + Ball.LinearVelocity.X + " " + Ball.LinearVelocity.Y;
            dump += " A Vel: " + Ball.AngularVelocity + "";
            dump += " L Damp: " + Ball.LinearDamping;
            dump += " A Damp: " + Ball.AngularDamping;
            dump += " F: " + Ball.Friction;
            dump += " Restitution: " + Ball.Restitution;
            OLog.Log(dump);
        }

        public override void NullStep()
        {
            if (Ball != null)
            {
                bool originalGravity = Ball.IgnoreGravity;
                // Gravity is off for the settling step, so the ball is not pulled from the spot
                // where SetBallPosition just placed it with zero velocity; the saved setting is
                // restored afterwards.
                Ball.IgnoreGravity = true;
                Ball.Awake = true;
                PhySim.Instance.NullStepSim();
                Ball.IgnoreGravity = originalGravity;
            }
        }
    }




}

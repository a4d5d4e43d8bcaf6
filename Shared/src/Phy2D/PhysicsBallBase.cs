/*
 * Declares the ball the physics engine simulates. The engine reads Radius, Density, Mass and
 * GravityScale to build a Farseer body and hands it back through SetBall. During a run the engine
 * calls SimStarted, then SimUpdate on each step, then SimComplete.
 */
using Microsoft.Xna.Framework;

namespace Shared.Phy2D
{
    public abstract class PhysicsBallBase
    {
        public abstract Vector2 Position { get; set; }
        public abstract float Rotation { get; set; }
        public abstract Vector2 LinearVelocity { get; set; }
        public abstract float AngularVelocity { get; set; }
        public abstract float LinearDamping { get; set; }
        public abstract float AngularDamping { get; set; }
        public abstract float Bounce { get; set; }
        public abstract float Friction { get; set; }
        public abstract void ApplyLinearImpulse(Vector2 impulse);
        public abstract void ApplyAngularImpulse(float impulse);
        public abstract bool Awake { get; set; }
        public abstract bool IgnoreGravity { get; set; }
        public abstract void SimStarted();
        /// <summary>
        /// Returning false ends the engine's run after the current step.
        /// </summary>
        public abstract bool SimUpdate();
        public abstract void SimComplete();
        public abstract void DumpBallStats();
        public abstract void NullStep();

        /// <summary>
        /// These four must be set before the engine creates the body; changing them later does not
        /// alter the body already built.
        /// </summary>
        public float Radius { get; set; }
        public float Density { get; set; }
        public float Mass { get; set; }
        public float GravityScale { get; set; }

        public FarseerPhysics.Dynamics.Body Ball { get; protected set; }

        public object UserData { get; set; }

        public PhysicsBallBase() { }

        public virtual void SetBall(FarseerPhysics.Dynamics.Body ball)
        {
            Ball = ball;
        }

        public abstract bool IsSimStopped();
    }
}

/*
 * Replaces the ball's bounce damping with a restitution while the boost is active, and puts the
 * normal damping back at the first collision with a non-Gravity obstacle, recording that sim time.
 * Restore re-applies the override only for a time before that recorded collision, and otherwise
 * just logs.
 */
using Shared.Phy2D;

namespace Shared.Golf
{
    public class BallBoostPhyRicochet : BallBoostPhysics
    {
        private bool m_complete = false;
        private float m_restitution;
        private float m_completeTime = float.MaxValue;

        public BallBoostPhyRicochet(BallBoost boost)
        {
            OptionalData data = new OptionalData(boost.OptData);
            // Read once from the first float of the boost's optional data and reused on each
            // enable.
            m_restitution = data.GetFloat(0);
            OLog.Log("Ricochet Phy Boost created");
        }

        override public void OnEnable(BallSim sim)
        {
            m_complete = false;
            m_completeTime = float.MaxValue;
            OLog.Log("Ricochet Enable -----  Bounce Override");
            sim.BallDamper.OverrideBounce(m_restitution);
        }

        override public void OnDisable(BallSim sim)
        {
            m_complete = true;
            OLog.Log("Ricochet Diable -----  Bounce Restore");
            sim.BallDamper.RestoreBounceDamping();
        }

        override public void Restore(BallSim sim, float simTime)
        {
            // Example: a collision ended the boost at 1.5; restoring to 1.0 re-applies the bounce
            // override, while restoring to 2.0 only logs.
            if(simTime < m_completeTime)
            {
                OLog.Log("Ricochet Restore -----  Boost Restore");
                OnEnable(sim);
                return;
            }
            OLog.Log("Ricochet Restore -----  Boost Time Past");
        }

        override public BallSim.CollisionAction CollisionFilter(BallSim sim, ObstacleType obType, float simTime)
        {
            if(obType != ObstacleType.Gravity)
            {
                if(!m_complete)
                {
                    m_completeTime = simTime;
                    OnDisable(sim);
                }
                return BallBoostPhysics.CollisionFilterNormal(obType);
            }
            return BallBoostPhysics.CollisionFilterNormal(obType);

        }
    }
}

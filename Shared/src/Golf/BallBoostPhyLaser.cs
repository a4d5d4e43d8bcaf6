/*
 * Turns off gravity on the ball while a laser boost is active, and turns it back on at the first
 * collision with any obstacle not of the Gravity type, recording that sim time. Restore re-applies
 * the boost only when asked for a time before that recorded collision.
 */
using Shared.Phy2D;

namespace Shared.Golf
{
    public class BallBoostPhyLaser : BallBoostPhysics
    {
        private bool m_complete = false;
        /// <summary>
        /// float.MaxValue means no ending collision has been seen yet, so Restore re-enables for
        /// any time.
        /// </summary>
        private float m_completeTime = float.MaxValue;

        public BallBoostPhyLaser()
        {
            OLog.Log("Laser Phy Boost created");
        }

        override public void OnEnable(BallSim sim)
        {
            m_complete = false;
            m_completeTime = float.MaxValue;
            OLog.Log("Laser -----  Gravity Ingnored");
            sim.MyBall.IgnoreGravity = true;
        }

        override public void OnDisable(BallSim sim)
        {
            m_complete = true;
            OLog.Log("Laser -----  Gravity Restored");
            sim.MyBall.IgnoreGravity = false;
        }

        override public void Restore(BallSim sim, float simTime)
        {
            if(simTime < m_completeTime)
            {
                OnEnable(sim);
            }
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

/*
 * Makes no change to the ball when enabled, disabled or restored; its only effect is the collision
 * filter, which answers Stop for seven obstacle types and None for every other type.
 */
using Shared.Phy2D;

namespace Shared.Golf
{
    public class BallBoostPhyNonStick : BallBoostPhysics
    {
        public BallBoostPhyNonStick()
        {
            OLog.Log("Non Stick Phy Boost created");
        }

        override public void OnEnable(BallSim sim)
        {
        }

        override public void OnDisable(BallSim sim)
        {
        }

        override public void Restore(BallSim sim, float simTime)
        {
        }

        override public BallSim.CollisionAction CollisionFilter(BallSim sim, ObstacleType obType, float simTime)
        {
            switch(obType)
            {
                case ObstacleType.Launcher:
                case ObstacleType.Sand:
                case ObstacleType.Liquid:
                case ObstacleType.Pit:
                case ObstacleType.SharpHazard:
                case ObstacleType.Target:
                case ObstacleType.Cup:
                    return BallSim.CollisionAction.Stop;
            }
            // Types not listed, Gravity among them, get None here, with no fallback to the normal
            // filter.
            return BallSim.CollisionAction.None;
        }

    }
}

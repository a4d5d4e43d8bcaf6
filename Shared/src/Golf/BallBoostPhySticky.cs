/*
 * A physics boost whose collision filter stops the ball on any obstacle except gravity fields,
 * which it passes through. Its enable, disable and restore hooks do nothing, since the class keeps
 * no state.
 */
using net.velmevel.proto;
using Shared.Phy2D;

namespace Shared.Golf
{
    // Stops the ball on any contact except gravity fields
    public class BallBoostPhySticky : BallBoostPhysics
    {
        public BallBoostPhySticky()
        {
            OLog.Log("Sticky Phy Boost created");
        }

        public override void OnEnable(BallSim sim)
        {
        }

        public override void OnDisable(BallSim sim)
        {
        }

        public override void Restore(BallSim sim, float simTime)
        {
        }

        public override BallSim.CollisionAction CollisionFilter(BallSim sim, ObstacleType obType, float simTime)
        {
            // Gravity returns None so the ball keeps flying through the field.
            if (obType == ObstacleType.Gravity)
            {
                return BallSim.CollisionAction.None;
            }
            return BallSim.CollisionAction.Stop;
        }
    }
}

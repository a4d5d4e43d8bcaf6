using net.velmevel.proto;
using Shared.Phy2D;

namespace Shared.Golf
{
    // Alters the physics of the ball in flight and/or when landing, or through a hazard
    // There should be only one boost of this type per ball instance
    public abstract class BallBoostPhysics
    {
        // Called whenever the ball is launched
        public abstract void OnEnable(BallSim sim);
        // Called whenever the ball stops flying (in succession to landing)
        public abstract void OnDisable(BallSim sim);
        // Called if this instance of this boost is to be re-introduced to flight
        public abstract void Restore(BallSim sim, float simTime);


        // Called upon impact with another object while flying (post impact collision resolution)
        public abstract BallSim.CollisionAction CollisionFilter(BallSim sim, ObstacleType obType, float simTime);


        // This is an example of a default collision filter
        public static BallSim.CollisionAction CollisionFilterNormal(ObstacleType colType)
        {
            // Stop ends the flight on contact; None lets the ball keep flying.
            switch (colType)
            {
                case ObstacleType.Launcher:
                case ObstacleType.Sand:
				case ObstacleType.Sticky:
                case ObstacleType.Liquid:
                case ObstacleType.Pit:
				case ObstacleType.SharpHazard:
                case ObstacleType.Target:
				case ObstacleType.Cup:
                    return BallSim.CollisionAction.Stop; 
                case ObstacleType.Gravity:
                case ObstacleType.CupLip:
				case ObstacleType.Green:
                // Types not listed, including ones added to the enum later, fall through to None.
                default:
                    return BallSim.CollisionAction.None;
            }
        }
    }
}

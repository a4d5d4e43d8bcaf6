/*
 * Pairs a kinematic surface body with the position offset and radian rotation offset it was
 * created with, which PhysicsDynamicObstacle.SimUpdate reapplies each step against the moving
 * obstacle.
 */
using FarseerPhysics.Dynamics;
using Shared;
using Shared.Golf;

namespace Shared.Phy2D
{
    public class PhysicsDynamicObstacleSurface
    {
        public PhysicsDynamicObstacleSurface(Body body , Microsoft.Xna.Framework.Vector2 pOffset , float rOffset)
        {
            this.body = body;
            this.positionOffset = pOffset;
            this.rotationRadOffset = rOffset;
        }

        public Body body;
        public Microsoft.Xna.Framework.Vector2 positionOffset;
        public float rotationRadOffset;
    }
}

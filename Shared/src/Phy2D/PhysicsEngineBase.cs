/*
 * Declares the engine operations the simulation layer relies on: building the world, static
 * obstacle bodies and the ball, stepping a ball run, and reading or setting gravity.
 */
using Microsoft.Xna.Framework;
using Shared;
using Shared.Golf;

namespace Shared.Phy2D
{
    public abstract class PhysicsEngineBase
    {
        public abstract void InitializeWorld();
        /// <summary>
        /// PhysicsEngine returns true when the ball came to rest or left the vertical bounds, and
        /// false otherwise.
        /// </summary>
        public abstract bool RunSim(PhysicsBallBase ball, float durationLimit, float simStartTime);
        public abstract void NullStepSim();

        public abstract void SetGravity(float x, float y);
        public abstract Vector2 GetGravity();
        public abstract void CreateBall(PhysicsBallBase ball);
        public abstract void RemoveBall(PhysicsBallBase ball);

        public abstract void CreateBox(SceneDataBox box, Obstacle obstacle);
        public abstract void CreateCircle(SceneDataCircle circle, Obstacle obstacle);
        public abstract void CreatePolygon(SceneDataSimplePolygon polygon, Obstacle obstacle);
        public abstract void CreatePolygon(SceneDataComplexPolygon polygon, Obstacle obstacle);
        public abstract void CreateChain(SceneDataEdge edge, Obstacle obstacle);
        /// <summary>
        /// Unlike the other creation methods, this takes any object as the lookup key for its body.
        /// </summary>
        public abstract void CreateEdge(Vector2 start, Vector2 end, object userData);

        public abstract void RemoveObject(Obstacle obstacle);
}
}

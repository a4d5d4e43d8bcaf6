/*
 * Runs golf-ball physics on a Farseer world. Static scene shapes become bodies tied to their
 * obstacles, the ball becomes a dynamic circle, and moving obstacles are kept in a list that is
 * reset and advanced alongside the world. RunSim steps the world at a fixed interval until the
 * ball asks to stop, rests, leaves the vertical bounds or passes the time limit. InitializeWorld
 * must run first: creation methods do nothing before it, while gravity calls and RemoveBall assume
 * the world exists.
 */
using System.Collections.Generic;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Shared;
using Shared.Golf;

namespace Shared.Phy2D
{
    public class PhysicsEngine : PhysicsEngineBase
    {
        private World m_world;
        /// <summary>
        /// Each static body is keyed by the obstacle it was built for, or by the user data given to
        /// CreateEdge, so RemoveObject can find it.
        /// </summary>
        private Dictionary<object, Body> m_bodyList;
        /// <summary>
        /// Null until InitializeWorld, which PhySim.SetDynamicObstacles treats as no world yet.
        /// </summary>
        public List<PhysicsDynamicObstacle> dynamicObstancles = null;

        public override void InitializeWorld()
        {
            // Gravity points along negative Y by default until SetGravity changes it; a new world
            // and body map drop all bodies from any previous world.
            m_world = new World(new Vector2(0, -9.8f));
            m_bodyList = new Dictionary<object, Body>();
            dynamicObstancles = new List<PhysicsDynamicObstacle>();
        }

        ///////////////////////////////////////////////////////////////////////////
        //RunSim
        //Run the ball simulation and update the obstacles
        ///////////////////////////////////////////////////////////////////////////
        public override bool RunSim(PhysicsBallBase myBall, float durationLimit, float simStartTime)
        {
            // Counts consecutive steps in which the ball moves slowly; any faster step resets it
            // to zero.
            int velocityStill = 0;
            float simTime = 0;
            myBall.SimStarted();

            bool ended = false;
            bool simEnd = false;

            // physTime is absolute time for the moving obstacles, starting at simStartTime, while
            // simTime counts from zero against durationLimit.
            float physTime = simStartTime;

            // Each moving obstacle is put at its pose for the start time before the first world
            // step.
            foreach (var dyo in dynamicObstancles)
            {
                dyo.ResetTo(simStartTime);
            }

            do
            {
                //Update the world
                m_world.Step(Globals.phySampleTime);
                simTime += Globals.phySampleTime;

                // A false result ends the run after this step; the checks below can still mark it
                // as ended.
                simEnd = !myBall.SimUpdate();

                float ballVel = myBall.Ball.LinearVelocity.LengthSquared();
                // The threshold applies to squared speed, so 0.004 corresponds to a speed of about
                // 0.063.
                if(ballVel <= 0.002f*2.0f)
                {
                    velocityStill++;
                }
                else
                {
                    velocityStill = 0;
                }

                // The ball counts as at rest after more than 100 slow steps in a row, or at once
                // when its squared speed is at most float.Epsilon; a ball rolling at speed 0.05
                // ends the run on the 101st such step.
                if (velocityStill > 100 || ballVel <= float.Epsilon)
                {
                    simEnd = true;
                    ended = true;
                }
                else if(simTime >= durationLimit)
                {
                    // Reaching the duration limit stops the run but leaves ended false, which
                    // separates a timeout from resting or leaving bounds.
                    simEnd = true;
                }                 
                else if(myBall.Ball.Position.Y < -100 || myBall.Ball.Position.Y > 200f)
                {
                    // A ball below -100 or above 200 on Y has left the vertical bounds and counts
                    // as ended, like a ball at rest.
                    simEnd = true;
                    ended = true;
                }

                physTime += Globals.phySampleTime;
                // Obstacles advance after the world step, so the next step collides against their
                // new poses.
                foreach(var dyo in dynamicObstancles)
                {
                    dyo.SimUpdate(physTime);
                }
            } while(!simEnd);

            myBall.SimComplete();
            // True when the ball rested or left the vertical bounds, false when only the time
            // limit or the ball's own update stopped the run.
            return ended;
        }

        public override void NullStepSim()
        {
            // Five plain world steps, with no ball callbacks and no moving-obstacle updates.
            for(int i = 5; i > 0; --i)
            {
                //Update the world
                m_world.Step(Globals.phySampleTime);
            }
        }

        ///////////////////////////////////////////////////////////////////////////
        //RemoveObject
        //
        ///////////////////////////////////////////////////////////////////////////
        public override void RemoveObject(Obstacle obstacle)
        {
            if (m_world == null)
            {
                return;
            }

            if (m_bodyList.ContainsKey(obstacle))
            {
                m_world.RemoveBody(m_bodyList[obstacle]);
                m_bodyList.Remove(obstacle);
            }
        }
        public override void CreateBall(PhysicsBallBase ball)
        {
            if (m_world == null)
            {
                return;
            }

            Body tBall = new Body(m_world, null, 0, ball.UserData);
            tBall.BodyType = BodyType.Static;
            tBall.Rotation = 0;

            tBall.BodyType = BodyType.Dynamic;
            tBall.GravityScale = ball.GravityScale;
            Fixture ballfix = FixtureFactory.AttachCircle(ball.Radius, ball.Density, tBall, ball.UserData);
            // Set after the fixture, whose density would otherwise replace the configured mass.
            tBall.Mass = ball.Mass;
            // The ball is category 1 and collides only with category 2, and every static obstacle
            // body here is the reverse, so contacts occur between the ball and obstacles.
            ballfix.CollisionCategories = Category.Cat1;
            ballfix.CollidesWith = Category.Cat2;
            ball.SetBall(tBall);
        }

        public override void RemoveBall(PhysicsBallBase inBall)
        {
            // Only a PhysicsBall's body is removed; any other subclass is left in the world.
            if (inBall is PhysicsBall ball)
            {
                m_world.RemoveBody(ball.Ball);
            }
        }

        public void AddObstacle(PhysicsDynamicObstacle pdo)
        {
            if (pdo != null)
            {
                // A body is built only for an obstacle that has neither a moving body nor surfaces
                // yet, so one that is added again reuses its existing bodies; removal clears them.
                if (pdo.DynamicObstancle == null && (pdo.Surfaces == null || pdo.Surfaces.Count == 0))
                {
                    pdo.CreatePolygon(m_world);
                }

                // Added to the list whether or not a body was built, so RunSim resets and advances
                // it either way.
                dynamicObstancles.Add(pdo);
            }
        }

        public void RemoveDynamicObstancles()
        {
            if(dynamicObstancles == null)
            {
                return;
            }
            foreach (var dyo in dynamicObstancles)
            {
                // Bodies are removed from the world and the references cleared, so a later
                // AddObstacle builds new bodies for the same obstacle.
                if (dyo.DynamicObstancle != null)
                {
                    m_world.RemoveBody(dyo.DynamicObstancle);
                    dyo.DynamicObstancle = null;
                }
                if (dyo.Surfaces != null && dyo.Surfaces.Count > 0)
                {
                    foreach (var dys in dyo.Surfaces)
                    {
                        if(dys != null && dys.body != null)
                        {
                            m_world.RemoveBody(dys.body);
                        }
                    }
                    dyo.Surfaces.Clear();
                }
            }
            dynamicObstancles.Clear();
        }

        public override void CreateBox(SceneDataBox box, Obstacle obstacle)
        {
            if (m_world == null)
            {
                return;
            }

            // Built with density 1 at the box's position, then made static and rotated; the
            // obstacle is the body's user data.
            Body body = BodyFactory.CreateRectangle(m_world, box.m_size.x, box.m_size.y, 1f, box.m_position.Vector, obstacle);
            body.BodyType = BodyType.Static;
            body.Rotation = box.m_rotationRad;
            body.IsSensor = obstacle.IsSensor;
            body.CollisionCategories = Category.Cat2;
            body.CollidesWith = Category.Cat1;

            // Dictionary.Add throws if this obstacle already has a body, so each obstacle may be
            // built only once per world.
            m_bodyList.Add(obstacle, body);
        }
        public override void CreateCircle(SceneDataCircle circle, Obstacle obstacle)
        {
            if (m_world == null)
            {
                return;
            }

            Body body = BodyFactory.CreateCircle(m_world, circle.m_radius, 1f, circle.m_position.Vector, obstacle);
            body.BodyType = BodyType.Static;
            body.Rotation = circle.m_rotationRad;
            body.IsSensor = obstacle.IsSensor;
            body.CollisionCategories = Category.Cat2;
            body.CollidesWith = Category.Cat1;

            m_bodyList.Add(obstacle, body);
        }
        public override void CreatePolygon(SceneDataSimplePolygon polygon, Obstacle obstacle)
        {
            if (m_world == null)
            {
                return;
            }

            Vertices points = new Vertices();
            foreach (SceneDataVector2 p in polygon.m_points)
            {
                points.Add(p.Vector);
            }

            Body body = BodyFactory.CreatePolygon(m_world, points, 1f, polygon.m_position.Vector, obstacle);
            body.BodyType = BodyType.Static;
            body.Rotation = polygon.m_rotationRad;
            body.IsSensor = obstacle.IsSensor;
            body.CollisionCategories = Category.Cat2;
            body.CollidesWith = Category.Cat1;

            m_bodyList.Add(obstacle, body);
        }
        public override void CreatePolygon(SceneDataComplexPolygon polygon, Obstacle obstacle)
        {
            if (m_world == null)
            {
                return;
            }

            List<Vertices> vertsList = new List<Vertices>();
            foreach (SceneDataPath p in polygon.m_paths)
            {
                Vertices points = new Vertices();
                foreach (SceneDataVector2 v in p.m_points)
                {
                    points.Add(v.Vector);
                }
                vertsList.Add(points);
            }

            // Each path becomes one piece of a single compound body, so the whole shape shares one
            // rotation, sensor flag and map entry.
            Body body = BodyFactory.CreateCompoundPolygon(m_world, vertsList, 1f, polygon.m_position.Vector, obstacle);
            body.BodyType = BodyType.Static;
            body.Rotation = polygon.m_rotationRad;
            body.IsSensor = obstacle.IsSensor;
            body.CollisionCategories = Category.Cat2;
            body.CollidesWith = Category.Cat1;
            m_bodyList.Add(obstacle, body);
        }

        public override void CreateChain(SceneDataEdge edge, Obstacle obstacle)
        {
            if (m_world == null)
            {
                return;
            }

            Vertices points = new Vertices();
            foreach (SceneDataVector2 v in edge.m_points)
            {
                points.Add(v.Vector);
            }

            Body body = null;
            // Only the convex hull of the points is kept, so the inner points of a concave edge
            // path are dropped.
            Vertices convexPoints = FarseerPhysics.Common.ConvexHull.GiftWrap.GetConvexHull(points);
            // Two hull points make a single edge, whose body is placed at the scene offset by hand.
            if (convexPoints.Count == 2)
            {
                body = BodyFactory.CreateEdge(m_world, convexPoints[0], convexPoints[1], obstacle);
                body.Position = edge.m_position.Vector;
            }
            else if (convexPoints.Count > 2)
            {
                body = BodyFactory.CreateChainShape(m_world, convexPoints, edge.m_position.Vector, obstacle);
            }
            else
            {
                // With fewer than two hull points no body is made and nothing is recorded for the
                // obstacle.
                OLog.LogError("PhysicsEngine - CreateChain shape has only one point");
                return;
            }
            body.BodyType = BodyType.Static;
            body.Rotation = edge.m_rotationRad;
            body.IsSensor = obstacle.IsSensor;
            body.CollisionCategories = Category.Cat2;
            body.CollidesWith = Category.Cat1;
            m_bodyList.Add(obstacle, body);
        }

        public override void CreateEdge(Vector2 start, Vector2 end, object userData)
        {
            if (m_world == null)
            {
                return;
            }

            Body body = BodyFactory.CreateEdge(m_world, start, end, userData);
            body.BodyType = BodyType.Static;
            body.CollisionCategories = Category.Cat2;
            body.CollidesWith = Category.Cat1;

            // The user data, such as the Deadline string from PhySim, is the map key, so reusing a
            // value throws.
            m_bodyList.Add(userData, body);
        }

        public override void SetGravity(float x, float y)
        {
            m_world.Gravity.X = x;
            m_world.Gravity.Y = y;
        }

        public override Vector2 GetGravity()
        {
            return m_world.Gravity;
        }
    }
}

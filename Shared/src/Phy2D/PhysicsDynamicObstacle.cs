/*
 * Mirrors an obstacle that moves along a waypoint path as kinematic Farseer bodies: one main
 * collider plus optional surface bodies that ride with it. CreatePolygon must run first to build
 * the bodies from the path data's shape. SimUpdate then advances the DynamicObstaclePathSim to a
 * given time and copies its pose and velocities onto each body that exists, and ResetTo rewinds
 * the path sim. Each surface keeps the offsets it was created with, and SimUpdate reapplies them
 * against the obstacle's current position and rotation.
 */
using System;
using System.Collections.Generic;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using Shared;
using Shared.Golf;

namespace Shared.Phy2D
{
    public class PhysicsDynamicObstacle
    {
        /// <summary>
        /// Stays null when the path data has no usable shape or creating the body throws; SimUpdate
        /// then moves only the surfaces.
        /// </summary>
        public Body DynamicObstancle { get; set; }
        public DynamicObstaclePathSim Sim { get; private set; }
        public List<PhysicsDynamicObstacleSurface> Surfaces { get; private set; }
        

        /// <summary>
        /// The obstacle and surface list kept on Sim become the user data of the created bodies,
        /// which is how ball contacts resolve to an Obstacle.
        /// </summary>
        public PhysicsDynamicObstacle(SceneDataWaypoints pathData, Obstacle obstacle , List<Obstacle> surfaces)
        {
            Sim = new DynamicObstaclePathSim(pathData);
            Sim.obstacle = obstacle;
            Sim.surfaces = surfaces;
        }


        public void ResetTo(float startTime)
        {
            Sim.ResetTo( startTime, Sim.obstacle , Sim.surfaces);
        }

        public void SimUpdate( float simTime)
        {
            // The path sim is advanced to simTime first, so the pose and velocities copied below
            // belong to that time.
            Sim.Sim(simTime, 500);

            if (DynamicObstancle != null)
            {
                DynamicObstancle.Position = Sim.CurrentPos;
                // The path sim gives its rotation in degrees, and Farseer expects radians.
                DynamicObstancle.Rotation = Sim.CurrentRotation * Math.Deg2Rad;
                DynamicObstancle.LinearVelocity = Sim.LinearVelocity;
                DynamicObstancle.AngularVelocity = Sim.AngularVelocity;
            }


            if (Surfaces != null)
            {
                foreach (PhysicsDynamicObstacleSurface data in Surfaces)
                {
                    if (data.body != null)
                    {
                        // The surface's creation offset is added to the obstacle position and
                        // passed, with that position as pivot and the rotation in degrees, so the
                        // surface keeps its place on the obstacle as it turns.
                        data.body.Position = DynamicObstacleFollower.GetPositionAfterRotate( Sim.CurrentRotation , Sim.CurrentPos + data.positionOffset , Sim.CurrentPos);
                        // Converted rotation plus the surface's radian offset: at 90 degrees with
                        // an offset of 0.5, the body gets about 1.571 + 0.5 = 2.071.
                        data.body.Rotation = (Sim.CurrentRotation * Math.Deg2Rad) + data.rotationRadOffset;
                        data.body.LinearVelocity = Sim.LinearVelocity;
                        data.body.AngularVelocity = Sim.AngularVelocity;
                    }
                }
            }

        }

        public Microsoft.Xna.Framework.Vector2 Position
        {
            get
            {
                if (Sim == null) return Microsoft.Xna.Framework.Vector2.Zero;
                return Sim.CurrentPos;
            }
        }

        /// <summary>
        /// Returned in degrees as the path sim gives it, while the bodies use radians.
        /// </summary>
        public float Rotation
        {
            get
            {
                if( Sim == null ) return 0.0f;
                return Sim.CurrentRotation;
            }
        }



        /// <summary>
        /// Only the first usable shape is built, in this order: polygon points, non-zero circle
        /// radius, non-zero box size. Each gets density 1 at the path sim's current position.
        /// </summary>
        public void CreatePolygon(World world)
        {
            if (world == null) return;
            Vertices vertices = new Vertices();
            FarseerPhysics.Dynamics.Body boundsBody = null;
            try
            {
                if (Sim.pathData.polygonTarget != null && Sim.pathData.polygonTarget.m_points != null && Sim.pathData.polygonTarget.m_points.Count > 0)
                {
                    foreach (var vec in Sim.pathData.polygonTarget.m_points)
                    {
                        vertices.Add(new Microsoft.Xna.Framework.Vector2(vec.x, vec.y));
                    }
                    boundsBody = BodyFactory.CreatePolygon(world, vertices, 1.0f, Sim.CurrentPos, Sim.obstacle);
                }
                else if (Sim.pathData.circleTarget != null && Sim.pathData.circleTarget.m_radius != 0.0f)
                {
                    boundsBody = BodyFactory.CreateCircle(world, Sim.pathData.circleTarget.m_radius, 1.0f, Sim.CurrentPos , Sim.obstacle);
                }
                else if (Sim.pathData.boxTarget != null && Sim.pathData.boxTarget.m_size != null && Sim.pathData.boxTarget.m_size.Vector != Microsoft.Xna.Framework.Vector2.Zero)
                {
                    boundsBody = BodyFactory.CreateRectangle(world, Sim.pathData.boxTarget.m_size.Vector.X, Sim.pathData.boxTarget.m_size.Vector.Y , 1.0f, Sim.CurrentPos, Sim.obstacle);
                }
                else
                {
                    OLog.Log("[PhysicsDynamicObstancle] no collider found in dynamic obstacle " + Sim.pathData.name );
                }
            }
            catch (Exception e)
            {
                // The failure is logged rather than thrown, so the surfaces are still created
                // below.
                OLog.LogException(e);
            }
            

            if (boundsBody != null)
            {
                // Kinematic bodies move only through the position and velocity SimUpdate sets, and
                // contacts with the ball do not push them.
                boundsBody.BodyType = BodyType.Kinematic;
                boundsBody.Rotation = (Sim.CurrentRotation * Math.Deg2Rad);
                // Cat2 bodies collide only with Cat1, so this body and the surfaces, which use the
                // same categories, do not collide with each other.
                boundsBody.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat2;
                boundsBody.CollidesWith        = FarseerPhysics.Dynamics.Category.Cat1;
                DynamicObstancle = boundsBody;
            }

            CreateSurfaces(world);
        }

        private void CreateSurfaces(World world)
        {
            if (Sim.pathData.surfaces == null || Sim.pathData.surfaces.Count == 0) return;

            // A count mismatch only produces a warning; the loop below stops at the shorter list.
            if (Sim.pathData.surfaces.Count != Sim.surfaces.Count)
            {
                OLog.LogWarning("[PhysicsDynamicObstacle] the surface data count not match Sim surface count.");
            }

            for (int dataIdx = 0; dataIdx < Sim.pathData.surfaces.Count && dataIdx < Sim.surfaces.Count; dataIdx++)
            {
                try
                {
                    var data = Sim.pathData.surfaces[dataIdx];

                    Vertices vertices = new Vertices();
                    foreach (var vec in data.m_points)
                    {
                        vertices.Add(new Microsoft.Xna.Framework.Vector2(vec.x, vec.y));
                    }
                    // Surface data i is paired with Obstacle i from Sim.surfaces as user data and
                    // placed at the obstacle position plus its unrotated offset.
                    var boundsBody = BodyFactory.CreatePolygon(world, vertices, 1.0f, Sim.CurrentPos + data.m_position.Vector, Sim.surfaces[dataIdx]);
                    boundsBody.BodyType           = BodyType.Kinematic;
                    boundsBody.Rotation           = data.m_rotationRad + (Sim.CurrentRotation * Math.Deg2Rad);
                    boundsBody.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat2;
                    boundsBody.CollidesWith        = FarseerPhysics.Dynamics.Category.Cat1;

                    if (Surfaces == null)
                    {
                        Surfaces = new List<PhysicsDynamicObstacleSurface>();
                    }
                    // The offsets are kept so that SimUpdate can reposition this body relative to
                    // the obstacle on each step.
                    Surfaces.Add(new PhysicsDynamicObstacleSurface(boundsBody, data.m_position.Vector , data.m_rotationRad) );
                }
                catch (Exception e)
                {
                    // A bad surface is logged and skipped, and the remaining surfaces are still
                    // built.
                    OLog.LogException(e);
                }
            }
        }
    }
}

/*
 * Ties a scene description to the physics engine. PhySim loads tuning data at construction, then
 * LoadScene rebuilds the world, registers every collider with the obstacle manager through
 * WorldLoader, records tee, hole and flyover points and adds a wide edge at Y -1000. Afterwards it
 * creates the ball, runs ball simulations and swaps in moving obstacles, each of which reuses
 * obstacle entries it created earlier. The last constructed PhySim is published as Instance.
 */
using System;
using System.Collections.Generic;
using Shared.Golf;
using Shared;
using Microsoft.Xna.Framework;
 
namespace Shared.Phy2D
{
        public class PhySim
        {
            public PhysicsData PhysicsData { get; private set; }
            public Vector2 TeeLocation { get; private set; }
            public bool TeeDirectionRight { get; private set; }
            public Vector2 HoleLocation { get; private set; }
            public Vector2 FlyoverStartLocation { get; private set; }
            public Vector2 FlyoverEndLocation { get; private set; }

            private PhysicsEngine m_phyEngine;
            private ObstacleMgr m_obstacleMgr;

            /// <summary>
            /// Set by every constructor call, so it refers to the most recently built PhySim.
            /// </summary>
            public static PhySim Instance;

            public PhySim(PhysicsEngine engine, string physicsData, ObstacleDataMgr obstacleDataMgr)
            {
                Instance = this;
                m_phyEngine = engine;

                PhysicsData = new PhysicsData();
                PhysicsData.LoadFrom(physicsData);

                m_obstacleMgr = new ObstacleMgr();
                m_obstacleMgr.SetObstacleDataMgr(obstacleDataMgr);
            }

            public bool LoadScene(SceneData sceneData)
            {
                // The obstacle manager is cleared and the world rebuilt before loading, so
                // obstacles and bodies from the previous scene are dropped first.
                m_obstacleMgr.Clear();
                m_phyEngine.InitializeWorld();

                try
                {
                    WorldLoader loader = new WorldLoader(m_phyEngine, m_obstacleMgr);
                    loader.LoadNewScene(sceneData);
                    // The hole location defaults to the origin and becomes the position of the
                    // first Cup obstacle if the manager has one.
                    HoleLocation = new Vector2(0, 0);

                    ObstacleSet cups = m_obstacleMgr.GetObstacleSet(ObstacleType.Cup);
                    if(cups != null)
                    {
                        Obstacle cup = cups.GetObstacle(0);
                        if(cup != null)
                        {
                            HoleLocation = cup.Position;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception during loading is logged and reported as false; tee, flyover
                    // and deadline edge setup are then skipped.
                    OLog.LogError("Physics has issues loading scene: " + e.Message);
                    return false;
                }

                OLog.Log("Physics loaded ok");
                TeeLocation = sceneData.TeeLocation.Vector;
                TeeDirectionRight = sceneData.TeeRight;
                FlyoverStartLocation = sceneData.FlyoverStartLocation.Vector;
                FlyoverEndLocation = sceneData.FlyoverEndLocation.Vector;

                // A 2000-wide static edge at Y -1000, keyed by the string Deadline, is added after
                // every successful load.
                Vector2 p1 = new Vector2(-1000, -1000);
                Vector2 p2 = new Vector2(1000, -1000);
                m_phyEngine.CreateEdge(p1, p2, "Deadline");
                return true;
            }

            public PhysicsBall CreateBall()
            {
                PhysicsBall ball = new PhysicsBall();
                // Fixed radius; the other values come from the loaded physics data and are read by
                // the engine when it builds the body.
                ball.Radius = 0.25f;
                ball.Density = PhysicsData.BallDensity;
                ball.Mass = PhysicsData.BallDensity;
                ball.GravityScale = PhysicsData.BallGravityScale;
                ball.UserData = @"Ball";
                m_phyEngine.CreateBall(ball);
                return ball;
            }

            public bool RunBallSim(PhysicsBallBase ball, float durationLimit, float simStartTime)
            {
                return m_phyEngine.RunSim(ball, durationLimit, simStartTime);
            }

            public void RemoveBall(PhysicsBallBase ball)
            {
                if (ball != null)
                {
                    m_phyEngine.RemoveBall(ball);
                    ball = null;
                }
            }

            public void NullStepSim()
            {
                m_phyEngine.NullStepSim();
            }

            public void SetGravity(Vector2 gravity)
            {
                m_phyEngine.SetGravity(gravity.X, gravity.Y);
            }

            public Vector2 Gravity { get { return m_phyEngine.GetGravity(); } }

            /// <summary>
            /// Replaces all moving obstacles: old bodies are removed, then each sim gets a fresh
            /// PhysicsDynamicObstacle added to the engine.
            /// </summary>
            public void SetDynamicObstacles(ICollection<DynamicObstaclePathSim> sims)
            {
                // A null list means InitializeWorld has not run, so there is no world to change.
                if (m_phyEngine.dynamicObstancles == null)
                {
                    return;
                }

                m_phyEngine.RemoveDynamicObstancles();

                foreach (DynamicObstaclePathSim sim in sims)
                {
                    // The collider's obstacle is created once and stored on the sim, so calling
                    // this again does not register it twice with the manager.
                    if(sim.SceneCollider != null && sim.obstacle == null)
                    {
                        sim.obstacle = m_obstacleMgr.AddObstacle(sim.SceneCollider);
                    }

                    // Surface obstacles are likewise created once per sim, and only when its path
                    // data lists any.
                    if (sim.pathData.surfaces != null && sim.pathData.surfaces.Count > 0 && sim.surfaces == null)
                    {
                        sim.surfaces = new List<Shared.Golf.Obstacle>();
                        foreach(var surface in sim.pathData.surfaces)
                        {
                            sim.surfaces.Add(m_obstacleMgr.AddObstacle(surface));
                        }
                    }

                    PhysicsDynamicObstacle pdo = new PhysicsDynamicObstacle(sim.pathData, sim.obstacle, sim.surfaces);
                    m_phyEngine.AddObstacle(pdo);
                }
            }
        }

        /// <summary>
        /// Registers each scene collider with the obstacle manager and asks the engine for a
        /// matching static body.
        /// </summary>
        class WorldLoader
        {
            readonly private PhysicsEngine m_physEngine;
            readonly private ObstacleMgr m_obstacleMgr;

            public WorldLoader(PhysicsEngine pe, ObstacleMgr om)
            {
                m_physEngine = pe;
                m_obstacleMgr = om;
            }

            public void LoadNewScene(SceneData sceneData)
            {
                // The order is boxes, circles, simple polygons, complex polygons, then edges,
                // which become chains or single edges depending on hull size.
                foreach (SceneDataBox boxData in sceneData.Boxes)
                {
                    Obstacle obstacle = AddObstacle(boxData);
                    // A collider for which the manager returns no obstacle gets no body.
                    if (obstacle != null)
                    {
                        m_physEngine.CreateBox(boxData, obstacle);
                    }
                }

                foreach (SceneDataCircle circleData in sceneData.Circles)
                {
                    Obstacle obstacle = AddObstacle(circleData);
                    if (obstacle != null)
                    {
                        m_physEngine.CreateCircle(circleData, obstacle);
                    }
                }

                foreach (SceneDataSimplePolygon polyData in sceneData.SimplePolygons)
                {
                    Obstacle obstacle = AddObstacle(polyData);
                    if (obstacle != null)
                    {
                        m_physEngine.CreatePolygon(polyData, obstacle);
                    }
                }

                foreach (SceneDataComplexPolygon polyData in sceneData.ComplexPolygons)
                {
                    Obstacle obstacle = AddObstacle(polyData);
                    if (obstacle != null)
                    {
                        m_physEngine.CreatePolygon(polyData, obstacle);
                    }
                }

                foreach (SceneDataEdge edgeData in sceneData.Edges)
                {
                    Obstacle obstacle = AddObstacle(edgeData);
                    if (obstacle != null)
                    {
                        m_physEngine.CreateChain(edgeData, obstacle);
                    }
                }
            }

            private Obstacle AddObstacle(SceneDataCollider collider)
            {
                return m_obstacleMgr.AddObstacle(collider);
            }
        }
}

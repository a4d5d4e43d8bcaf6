// Small working replacement for the Farseer Physics engine: only the members that the ball
// simulation of Shared/src/Phy2D calls. Dynamic bodies carry one circle fixture (the ball);
// static and kinematic bodies carry circles, polygons, edges and chains. World.Step integrates
// gravity, damping and impulses, finds the contacts of each dynamic circle, raises OnCollision when
// a contact begins (a handler that answers false drops it) and OnSeparation when it ends, and
// resolves solid contacts with restitution and friction. Kinematic bodies stay where the code puts
// them; their velocities move what touches them.
using System;
using System.Collections.Generic;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;

namespace FarseerPhysics.Dynamics
{
    public enum BodyType { Static, Kinematic, Dynamic }

    [Flags]
    public enum Category { Cat1 = 1, Cat2 = 2, All = int.MaxValue }

    public delegate bool OnCollisionEventHandler(Fixture fixtureA, Fixture fixtureB, Contact contact);
    public delegate void OnSeparationEventHandler(Fixture fixtureA, Fixture fixtureB);

    public class World
    {
        // Below this approach speed a contact does not bounce, so a ball can come to rest.
        const float k_velocityThreshold = 1f;
        const float k_linearSlop = 0.005f;

        public Vector2 Gravity;
        internal readonly List<Body> m_bodies = new List<Body>();
        readonly Dictionary<(Fixture, Fixture), Contact> m_touching = new Dictionary<(Fixture, Fixture), Contact>();
        int m_stepCount;

        public World(Vector2 gravity)
        {
            Gravity = gravity;
        }

        public void RemoveBody(Body body)
        {
            m_bodies.Remove(body);
            foreach (var key in new List<(Fixture, Fixture)>(m_touching.Keys))
            {
                if (key.Item1.Body == body || key.Item2.Body == body)
                    m_touching.Remove(key);
            }
        }

        public void Step(float dt)
        {
            foreach (Body body in m_bodies.ToArray())
            {
                if (body.BodyType != BodyType.Dynamic || !body.Awake)
                    continue;

                if (!body.IgnoreGravity)
                    body.LinearVelocity += Gravity * body.GravityScale * dt;
                body.LinearVelocity *= MathHelper.Clamp(1f - dt * body.LinearDamping, 0f, 1f);
                body.AngularVelocity *= MathHelper.Clamp(1f - dt * body.AngularDamping, 0f, 1f);

                // Sub-steps keep each move under half the smallest radius, so a fast ball cannot
                // pass through a thin edge.
                float radius = float.MaxValue;
                foreach (Fixture f in body.FixtureList)
                    radius = System.Math.Min(radius, f.m_radius);
                // A speed that is not a number still moves the body once, so its position shows it.
                float speed = body.LinearVelocity.Length();
                int subSteps = 1;
                if (radius > 0 && radius < float.MaxValue && !float.IsNaN(speed))
                    subSteps = (int)MathHelper.Clamp((float)System.Math.Ceiling(speed * dt / (0.5f * radius)), 1, 64);
                float h = dt / subSteps;
                for (int i = 0; i < subSteps && m_bodies.Contains(body); i++)
                {
                    body.Position += body.LinearVelocity * h;
                    body.Rotation += body.AngularVelocity * h;
                    foreach (Fixture fixture in body.FixtureList.ToArray())
                        Collide(fixture, i == subSteps - 1);
                }
            }
            m_stepCount++;
        }

        // As in Farseer, a contact made in a step lasts until a later step's contact pass finds
        // the shapes apart, so contacts end only after the last sub-step of a step.
        void Collide(Fixture ball, bool lastSubStep)
        {
            Body body = ball.Body;
            foreach (Body other in m_bodies.ToArray())
            {
                if (other == body)
                    continue;
                foreach (Fixture fixture in other.FixtureList.ToArray())
                {
                    if ((ball.CollidesWith & fixture.CollisionCategories) == 0 || (fixture.CollidesWith & ball.CollisionCategories) == 0)
                        continue;

                    var key = (ball, fixture);
                    bool overlaps = fixture.Shape.Distance(other, body.Position, ball.m_radius, out Vector2 normal, out float penetration);
                    bool wasTouching = m_touching.TryGetValue(key, out Contact contact);
                    if (!overlaps)
                    {
                        if (wasTouching && lastSubStep && contact.m_step < m_stepCount)
                        {
                            m_touching.Remove(key);
                            body.RaiseSeparation(ball, fixture);
                            other.RaiseSeparation(fixture, ball);
                        }
                        continue;
                    }

                    if (!wasTouching)
                    {
                        // As in Farseer, the mixed restitution and friction are fixed when the
                        // contact is made, before any handler changes the ball.
                        contact = new Contact
                        {
                            m_step = m_stepCount,
                            Restitution = System.Math.Max(ball.Restitution, fixture.Restitution),
                            Friction = (float)System.Math.Sqrt(ball.Friction * fixture.Friction),
                        };
                        bool enabled = body.RaiseCollision(ball, fixture, contact);
                        enabled &= other.RaiseCollision(fixture, ball, contact);
                        // A contact that a handler refused is not kept, so it is offered again on
                        // the next step while the shapes still overlap.
                        if (!enabled || !m_bodies.Contains(body))
                            continue;
                        m_touching[key] = contact;
                    }

                    if (!ball.IsSensor && !fixture.IsSensor)
                        Resolve(ball, fixture, contact, normal, penetration);
                }
            }
        }

        static Vector2 Cross(float w, Vector2 r)
        {
            return new Vector2(-w * r.Y, w * r.X);
        }

        static float Cross(Vector2 a, Vector2 b)
        {
            return a.X * b.Y - a.Y * b.X;
        }

        static void Resolve(Fixture ball, Fixture fixture, Contact contact, Vector2 normal, float penetration)
        {
            Body body = ball.Body;
            Body other = fixture.Body;
            Vector2 rBall = -normal * ball.m_radius;
            Vector2 point = body.Position + rBall;
            Vector2 otherVelocity = other.BodyType == BodyType.Static ? Vector2.Zero
                : other.LinearVelocity + Cross(other.AngularVelocity, point - other.Position);
            Vector2 relative = body.LinearVelocity + Cross(body.AngularVelocity, rBall) - otherVelocity;

            float invMass = body.Mass > 0 ? 1f / body.Mass : 0f;
            float invInertia = body.m_inertia > 0 ? 1f / body.m_inertia : 0f;
            float approach = Vector2.Dot(relative, normal);
            if (approach < 0)
            {
                float restitution = contact.Restitution;
                if (-approach < k_velocityThreshold)
                    restitution = 0;
                float jn = -(1 + restitution) * approach / invMass;

                Vector2 tangent = new Vector2(-normal.Y, normal.X);
                float crossT = Cross(rBall, tangent);
                float jt = -Vector2.Dot(relative, tangent) / (invMass + crossT * crossT * invInertia);
                float maxFriction = contact.Friction * jn;
                jt = MathHelper.Clamp(jt, -maxFriction, maxFriction);

                Vector2 impulse = normal * jn + tangent * jt;
                body.LinearVelocity += impulse * invMass;
                body.AngularVelocity += Cross(rBall, impulse) * invInertia;
            }

            if (penetration > k_linearSlop)
                body.Position += normal * (penetration - k_linearSlop);
        }
    }

    public class Fixture
    {
        internal readonly Shape Shape;
        internal readonly float m_radius;

        internal Fixture(Body body, Shape shape, object userData)
        {
            Body = body;
            Shape = shape;
            UserData = userData;
            m_radius = shape.Radius;
            CollisionCategories = Category.Cat1;
            CollidesWith = Category.All;
            Friction = 0.2f;
            body.FixtureList.Add(this);
        }

        public Body Body { get; private set; }
        public object UserData { get; set; }
        public Category CollisionCategories { get; set; }
        public Category CollidesWith { get; set; }
        public bool IsSensor { get; set; }
        public float Friction { get; set; }
        public float Restitution { get; set; }
    }

    public class Body
    {
        internal readonly List<Fixture> FixtureList = new List<Fixture>();
        internal float m_inertia;
        float m_mass;

        public event OnCollisionEventHandler OnCollision;
        public event OnSeparationEventHandler OnSeparation;

        public Body(World world, Vector2? position, float rotation, object userData)
        {
            Position = position ?? Vector2.Zero;
            Rotation = rotation;
            UserData = userData;
            Awake = true;
            GravityScale = 1f;
            world.m_bodies.Add(this);
        }

        public object UserData { get; set; }
        public BodyType BodyType { get; set; }
        public Vector2 Position { get; set; }
        public float Rotation { get; set; }
        public Vector2 LinearVelocity { get; set; }
        public float AngularVelocity { get; set; }
        public float LinearDamping { get; set; }
        public float AngularDamping { get; set; }
        public float GravityScale { get; set; }
        public bool IgnoreGravity { get; set; }
        public bool Awake { get; set; }

        public float Mass
        {
            get { return m_mass; }
            set
            {
                m_mass = value;
                UpdateInertia();
            }
        }

        // The settings below apply to every fixture of the body, and read from the first.
        public float Friction
        {
            get { return FixtureList.Count > 0 ? FixtureList[0].Friction : 0f; }
            set { FixtureList.ForEach(f => f.Friction = value); }
        }

        public float Restitution
        {
            get { return FixtureList.Count > 0 ? FixtureList[0].Restitution : 0f; }
            set { FixtureList.ForEach(f => f.Restitution = value); }
        }

        public bool IsSensor
        {
            set { FixtureList.ForEach(f => f.IsSensor = value); }
        }

        public Category CollisionCategories
        {
            set { FixtureList.ForEach(f => f.CollisionCategories = value); }
        }

        public Category CollidesWith
        {
            set { FixtureList.ForEach(f => f.CollidesWith = value); }
        }

        public void ApplyLinearImpulse(Vector2 impulse)
        {
            if (BodyType != BodyType.Dynamic || m_mass <= 0)
                return;
            Awake = true;
            LinearVelocity += impulse / m_mass;
        }

        public void ApplyAngularImpulse(float impulse)
        {
            if (BodyType != BodyType.Dynamic || m_inertia <= 0)
                return;
            Awake = true;
            AngularVelocity += impulse / m_inertia;
        }

        internal void UpdateInertia()
        {
            // A solid disc about its centre: half the mass times the radius squared.
            m_inertia = 0;
            foreach (Fixture f in FixtureList)
                m_inertia += 0.5f * m_mass * f.m_radius * f.m_radius;
        }

        internal Vector2 ToWorld(Vector2 local)
        {
            float c = (float)System.Math.Cos(Rotation), s = (float)System.Math.Sin(Rotation);
            return Position + new Vector2(c * local.X - s * local.Y, s * local.X + c * local.Y);
        }

        internal bool RaiseCollision(Fixture own, Fixture other, Contact contact)
        {
            bool enabled = true;
            if (OnCollision != null)
            {
                foreach (OnCollisionEventHandler handler in OnCollision.GetInvocationList())
                    enabled &= handler(own, other, contact);
            }
            return enabled;
        }

        internal void RaiseSeparation(Fixture own, Fixture other)
        {
            OnSeparation?.Invoke(own, other);
        }
    }
}

namespace FarseerPhysics.Dynamics.Contacts
{
    public class Contact
    {
        internal Contact()
        {
        }

        public float Restitution { get; internal set; }
        public float Friction { get; internal set; }
        internal int m_step;
    }
}

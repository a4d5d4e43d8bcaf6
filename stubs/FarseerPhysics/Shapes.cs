// Small working replacement for the Farseer Physics engine (see Dynamics.cs): the shapes, the
// vertex list, the convex hull and the factories that Shared/src/Phy2D calls.
using System.Collections.Generic;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;

namespace FarseerPhysics.Common
{
    public class Vertices : List<Vector2>
    {
        public Vertices() { }

        public Vertices(IEnumerable<Vector2> vertices) : base(vertices) { }
    }
}

namespace FarseerPhysics.Common.ConvexHull
{
    public static class GiftWrap
    {
        /// <summary>
        /// The convex hull of the points, counter-clockwise; collinear points are left out.
        /// </summary>
        public static Vertices GetConvexHull(Vertices vertices)
        {
            Vertices hull = new Vertices();
            if (vertices.Count < 3)
            {
                hull.AddRange(vertices);
                return hull;
            }

            // Start at the lowest, then leftmost point, which is always on the hull.
            int start = 0;
            for (int i = 1; i < vertices.Count; i++)
            {
                Vector2 v = vertices[i], s = vertices[start];
                if (v.Y < s.Y || (v.Y == s.Y && v.X < s.X))
                    start = i;
            }

            int current = start;
            do
            {
                hull.Add(vertices[current]);
                int next = (current + 1) % vertices.Count;
                for (int i = 0; i < vertices.Count; i++)
                {
                    Vector2 a = vertices[next] - vertices[current];
                    Vector2 b = vertices[i] - vertices[current];
                    float cross = a.X * b.Y - a.Y * b.X;
                    // Take the point most clockwise of the current candidate, the farthest on a tie.
                    if (cross < 0 || (cross == 0 && b.LengthSquared() > a.LengthSquared()))
                        next = i;
                }
                current = next;
            } while (current != start && hull.Count <= vertices.Count);

            return hull;
        }
    }
}

namespace FarseerPhysics.Dynamics
{
    internal abstract class Shape
    {
        public float Radius;

        /// <summary>
        /// Whether a circle of the radius at the centre overlaps this shape on the body; the normal
        /// points from the shape towards the centre.
        /// </summary>
        public abstract bool Distance(Body body, Vector2 center, float radius, out Vector2 normal, out float penetration);

        protected static Vector2 ClosestOnSegment(Vector2 p, Vector2 a, Vector2 b)
        {
            Vector2 ab = b - a;
            float length = ab.LengthSquared();
            if (length <= 0)
                return a;
            float t = MathHelper.Clamp(Vector2.Dot(p - a, ab) / length, 0f, 1f);
            return a + ab * t;
        }
    }

    internal class CircleShape : Shape
    {
        public override bool Distance(Body body, Vector2 center, float radius, out Vector2 normal, out float penetration)
        {
            Vector2 d = center - body.Position;
            float length = d.Length();
            normal = length > 0 ? d / length : Vector2.UnitY;
            penetration = Radius + radius - length;
            return penetration > 0;
        }
    }

    /// <summary>
    /// A closed polygon or an open chain of segments; a polygon also pushes out a centre inside it.
    /// </summary>
    internal class PathShape : Shape
    {
        public Vertices Points;
        public bool Closed;

        public override bool Distance(Body body, Vector2 center, float radius, out Vector2 normal, out float penetration)
        {
            List<Vector2> world = Points.ConvertAll(body.ToWorld);
            int segments = Closed ? world.Count : world.Count - 1;
            Vector2 closest = world[0];
            float best = float.MaxValue;
            Vector2 segmentNormal = Vector2.UnitY;
            bool inside = false;
            for (int i = 0; i < segments; i++)
            {
                Vector2 a = world[i], b = world[(i + 1) % world.Count];
                Vector2 c = ClosestOnSegment(center, a, b);
                float d = Vector2.DistanceSquared(center, c);
                if (d < best)
                {
                    best = d;
                    closest = c;
                    Vector2 ab = b - a;
                    segmentNormal = ab.LengthSquared() > 0 ? Vector2.Normalize(new Vector2(-ab.Y, ab.X)) : Vector2.UnitY;
                }
                if (Closed && ((a.Y > center.Y) != (b.Y > center.Y)) &&
                    center.X < (b.X - a.X) * (center.Y - a.Y) / (b.Y - a.Y) + a.X)
                {
                    inside = !inside;
                }
            }

            float distance = (float)System.Math.Sqrt(best);
            if (distance > 0)
            {
                normal = (center - closest) / distance;
            }
            else
            {
                normal = Vector2.Dot(segmentNormal, center - body.Position) < 0 ? -segmentNormal : segmentNormal;
            }

            if (inside)
            {
                normal = -normal;
                penetration = radius + distance;
                return true;
            }
            penetration = radius - distance;
            return penetration > 0;
        }
    }
}

namespace FarseerPhysics.Factories
{
    public static class FixtureFactory
    {
        /// <summary>
        /// The density is ignored here: the ball's mass is only what Body.Mass is set to, whereas
        /// Farseer sets a body's mass from its fixtures' density and area.
        /// </summary>
        public static Fixture AttachCircle(float radius, float density, Body body, object userData)
        {
            Fixture fixture = new Fixture(body, new CircleShape { Radius = radius }, userData);
            body.UpdateInertia();
            return fixture;
        }
    }

    public static class BodyFactory
    {
        /// <summary>
        /// Bodies made here ignore their density too and carry no mass.
        /// </summary>
        static Body Create(World world, Vector2 position, object userData, params Shape[] shapes)
        {
            Body body = new Body(world, position, 0, userData);
            foreach (Shape shape in shapes)
                new Fixture(body, shape, null);
            return body;
        }

        public static Body CreateRectangle(World world, float width, float height, float density, Vector2 position, object userData)
        {
            float w = width / 2, h = height / 2;
            Vertices box = new Vertices { new Vector2(-w, -h), new Vector2(w, -h), new Vector2(w, h), new Vector2(-w, h) };
            return CreatePolygon(world, box, density, position, userData);
        }

        public static Body CreateCircle(World world, float radius, float density, Vector2 position, object userData)
        {
            return Create(world, position, userData, new CircleShape { Radius = radius });
        }

        public static Body CreatePolygon(World world, Vertices vertices, float density, Vector2 position, object userData)
        {
            return Create(world, position, userData, new PathShape { Points = new Vertices(vertices), Closed = true });
        }

        public static Body CreateCompoundPolygon(World world, List<Vertices> list, float density, Vector2 position, object userData)
        {
            return Create(world, position, userData, list.ConvertAll(v => (Shape)new PathShape { Points = new Vertices(v), Closed = true }).ToArray());
        }

        public static Body CreateEdge(World world, Vector2 start, Vector2 end, object userData)
        {
            return Create(world, Vector2.Zero, userData, new PathShape { Points = new Vertices { start, end } });
        }

        public static Body CreateChainShape(World world, Vertices vertices, Vector2 position, object userData)
        {
            return Create(world, position, userData, new PathShape { Points = new Vertices(vertices) });
        }
    }
}

// Plain stand-in for the Unity engine (see Engine.cs): the vector and math types the client uses.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		/// <summary>
		/// Eases current towards target like a critically damped spring that reaches it in about
		/// smoothTime, with its speed capped at maxSpeed and without overshooting.
		/// </summary>
		public static Vector2 SmoothDamp(Vector2 current, Vector2 target, ref Vector2 currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
		{
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float x = omega * deltaTime;
			float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			Vector2 change = current - target;
			float maxChange = maxSpeed * smoothTime;
			if (change.magnitude > maxChange)
				change = change * (maxChange / change.magnitude);
			Vector2 goal = current - change;
			Vector2 temp = (currentVelocity + change * omega) * deltaTime;
			currentVelocity = (currentVelocity - temp * omega) * exp;
			Vector2 output = goal + (change + temp) * exp;
			// Past the target: stop on it.
			if ((target.x - current.x) * (output.x - target.x) + (target.y - current.y) * (output.y - target.y) > 0)
			{
				output = target;
				currentVelocity = (output - target) * (1f / deltaTime);
			}
			return output;
		}

		/// <summary>
		/// Prints each component in full, unlike Unity, which rounds each one to a fixed number of
		/// decimals, so failure messages built from it show raw values.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		/// <summary>
		/// Prints unrounded components, like Vector2 above and unlike Unity.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Bounds
	{
		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 center { get; set; }
		public Vector3 size { get; set; }
	}

	public static class Mathf
	{
		public static readonly float Epsilon = float.Epsilon;
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
	}

	public static class Random
	{
		private static readonly System.Random s_random = new System.Random();

		/// <summary>
		/// A whole number from min up to but not including max.
		/// </summary>
		public static int Range(int min, int max) { return min < max ? s_random.Next(min, max) : min; }
	}
}

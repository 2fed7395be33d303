// Stand-in for Unity's value types and maths (Vector2, Vector3, Quaternion, Color, Rect, Mathf, Random).
// Not Unity: only what the game and its host call.
using System;

namespace UnityEngine
{
	public record struct Vector2(float x, float y)
	{
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
	}

	/// <summary>
	/// Equality here is exact per component; Unity's == on Vector3 treats vectors within a tiny
	/// distance as equal.
	/// </summary>
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public record struct Quaternion(float x, float y, float z, float w)
	{
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		/// <summary>
		/// The rotation of the given radians about the axis.
		/// </summary>
		internal static Quaternion AxisAngle(Vector3 axis, float radians)
		{
			System.Numerics.Quaternion q = System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.x, axis.y, axis.z)), radians);
			return new Quaternion(q.X, q.Y, q.Z, q.W);
		}

		/// <summary>
		/// The rotation that turns +z to forward with +y kept up.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			System.Numerics.Vector3 f = System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(forward.x, forward.y, forward.z));
			System.Numerics.Vector3 r = System.Numerics.Vector3.Cross(System.Numerics.Vector3.UnitY, f);
			r = r.LengthSquared() < 1e-12f ? System.Numerics.Vector3.UnitX : System.Numerics.Vector3.Normalize(r);
			System.Numerics.Vector3 u = System.Numerics.Vector3.Cross(f, r);
			System.Numerics.Quaternion q = System.Numerics.Quaternion.CreateFromRotationMatrix(
				new System.Numerics.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1));
			return new Quaternion(q.X, q.Y, q.Z, q.W);
		}
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf
	{
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int seed { set { random = new System.Random(value); } }

		/// <summary>
		/// From min up to but not including max.
		/// </summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

		/// <summary>
		/// This stub never returns max, whereas Unity's float Range can.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}
}

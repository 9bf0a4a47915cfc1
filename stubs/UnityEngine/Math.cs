// Stand-in for Unity's UnityEngine value types and maths: Vector2, Vector3, Mathf, Color, LayerMask.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		/// <summary>
		/// Prints each coordinate with at most two decimals and drops trailing zeros, so a position
		/// prints as (-3, 3); Unity's Vector2.ToString instead always pads to a fixed number of
		/// decimals.
		/// </summary>
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target - current;
			var length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
		}
	}

	public static class Mathf
	{
		public static float Sin(float f) => MathF.Sin(f);
		public static float Cos(float f) => MathF.Cos(f);
		public static float Abs(float f) => Math.Abs(f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
		public static float PingPong(float t, float length)
		{
			var r = t % (length * 2);
			return length - Math.Abs((r < 0 ? r + length * 2 : r) - length);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}
}

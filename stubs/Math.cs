// Stand-in for the Unity engine's maths types (Vector2, Vector3, Quaternion, Mathf, Color, Rect):
// plain structs with what the game's scripts and the host use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
	}

	/// <summary>
	/// Has only the members shown, unlike Unity's Vector3, which also has addition, subtraction and
	/// an == that allows a small error.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 up => new Vector3(0f, 1f, 0f);

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp(t, 0f, 1f);
			return new Vector3(a.x * (1f - t) + b.x * t, a.y * (1f - t) + b.y * t, a.z * (1f - t) + b.z * t);
		}

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		/// <summary>
		/// Internal here, unlike Unity, where this constructor is public to game scripts.
		/// </summary>
		internal Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

		// Degrees; applied about z, then x, then y, as Unity does.
		public static Quaternion Euler(float x, float y, float z) => Axis(0f, 1f, 0f, y) * Axis(1f, 0f, 0f, x) * Axis(0f, 0f, 1f, z);

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			float s = (float)Math.Sin(degrees * Math.PI / 360.0);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(degrees * Math.PI / 360.0));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var p = q * new Quaternion(v.x, v.y, v.z, 0f) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public static class Mathf
	{
		public static float PingPong(float t, float length) => length - Math.Abs(t - (float)Math.Floor(t / (2f * length)) * 2f * length - length);

		public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1f, 0f, 0f, 1f);

		public static Color white => new Color(1f, 1f, 1f, 1f);
	}

	// host: a screen rectangle in pixels, for GUIElement.pixelInset.
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}

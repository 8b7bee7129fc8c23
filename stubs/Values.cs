// A stand-in for the Unity engine's value types: vectors, rotations, colours and the maths on them.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public static Vector2 zero = new Vector2(0, 0);
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// Compares the components exactly. Unity's == counts vectors within a tiny distance of
		/// each other as equal.
		/// </summary>
		public static bool operator ==(Vector2 a, Vector2 b) => a.x == b.x && a.y == b.y;
		public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
		public override bool Equals(object other) => other is Vector2 vector && this == vector;
		public override int GetHashCode() => (x, y).GetHashCode();
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
		/// <summary>
		/// A zero vector gives NaN components in this stub. Unity returns the zero vector for a
		/// vector too short to normalize.
		/// </summary>
		public static Vector3 Normalize(Vector3 value) => value * (1 / value.magnitude);

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public static Quaternion identity = new Quaternion { value = System.Numerics.Quaternion.Identity };
		System.Numerics.Quaternion value;

		// Turns the z axis to forward, keeping y up: a turn about y, then one about x.
		public static Quaternion LookRotation(Vector3 forward) => new Quaternion
		{
			value = System.Numerics.Quaternion.CreateFromYawPitchRoll((float)Math.Atan2(forward.x, forward.z), (float)-Math.Asin(forward.y / forward.magnitude), 0)
		};

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion { value = System.Numerics.Quaternion.Slerp(a.value, b.value, Math.Clamp(t, 0f, 1f)) };
	}

	public struct Color
	{
		public static Color black = new Color(0, 0, 0);
		public static Color white = new Color(1, 1, 1);
		public static Color red = new Color(1, 0, 0);
		public static Color blue = new Color(0, 0, 1);
		public static Color yellow = new Color(1, 0.92f, 0.016f);
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public static class Mathf
	{
		public static float Round(float f) => (float)Math.Round(f);
		public static float Abs(float f) => Math.Abs(f);
	}
}

// Stands in for the game engine's maths types: vectors, Euler rotations, Mathf, colours and the
// gizmo drawing that DrawBox uses.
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

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public static float Distance(Vector3 a, Vector3 b)
		{
			var d = a - b;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static Vector3 operator *(float f, Vector3 a) => a * f;

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	/// <summary>
	/// A rotation kept as Euler angles in degrees, applied about z, then x, then y.
	/// </summary>
	public struct Quaternion
	{
		/// <summary>
		/// Unlike Unity, where x, y, z and w are the parts of a unit quaternion, these fields hold
		/// the Euler angles in degrees, and there is no w.
		/// </summary>
		internal float x, y, z;

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { x = x, y = y, z = z };

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float r = MathF.PI / 180;
			float c = MathF.Cos(q.z * r), s = MathF.Sin(q.z * r);
			v = new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
			c = MathF.Cos(q.x * r); s = MathF.Sin(q.x * r);
			v = new Vector3(v.x, v.y * c - v.z * s, v.y * s + v.z * c);
			c = MathF.Cos(q.y * r); s = MathF.Sin(q.y * r);
			return new Vector3(v.x * c + v.z * s, v.y, -v.x * s + v.z * c);
		}
	}

	public struct Matrix4x4
	{
		internal Vector3 position, scale;
		internal Quaternion rotation;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, rotation = q, scale = s };
	}

	public static class Mathf
	{
		public static float Abs(float f) => MathF.Abs(f);

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		/// <summary>
		/// Eases an angle toward target along the shorter way round, as a critically damped spring
		/// that reaches it in about smoothTime; currentVelocity carries the speed between frames.
		/// </summary>
		public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime)
		{
			target = current + ((target - current) % 360 + 540) % 360 - 180;
			float w = 2 / smoothTime, dt = Time.deltaTime;
			// Unity approximates the exponential with a polynomial and clamps against overshoot
			// and a maximum speed; this stub uses the exact exponential, with no speed limit and
			// no overshoot check.
			float c = current - target, k = currentVelocity + w * c, e = MathF.Exp(-w * dt);
			currentVelocity = (currentVelocity - w * k * dt) * e;
			return target + (c + k * dt) * e;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green => new Color(0, 1, 0);
		public static Color yellow => new Color(1, 1, 0);
		public static Color red => new Color(1, 0, 0);
		public static Color black => new Color(0, 0, 0);

		public override string ToString() => $"RGBA({r:0.0}, {g:0.0}, {b:0.0}, {a:0.0})";
	}

	public static class Gizmos
	{
		public static Color color = new Color(1, 1, 1);
		public static Matrix4x4 matrix;

		public static void DrawCube(Vector3 center, Vector3 size)
		{
			// Nothing is drawn. Unity transforms the cube by the whole matrix, but here the
			// rotation is ignored and the scale is only printed, not applied to the size or the
			// centre.
			Debug.Log($"cube {size} at {matrix.position + center} sized {matrix.scale} in {color}");
		}
	}
}

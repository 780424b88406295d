// A plain stand-in for the Unity engine's maths, not Unity's code: only the members that src/, the example and the tests call.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
	}

	// only the identity rotation is ever built
	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	public struct Matrix4x4 {
		/// <summary>
		/// A default Matrix4x4 holds a null array here, so using it throws, unlike Unity, where the
		/// default is the all-zero matrix.
		/// </summary>
		float[,] m;
		Matrix4x4(float[,] m) { this.m = m; }

		public static Matrix4x4 identity => TRS(new Vector3(), new Quaternion(), Vector3.one);

		/// <summary>
		/// The rotation argument is ignored in this stub, unlike Unity's TRS, which rotates by it.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 t, Quaternion q, Vector3 s) => new Matrix4x4(new float[,] {
			{ s.x, 0, 0, t.x }, { 0, s.y, 0, t.y }, { 0, 0, s.z, t.z }, { 0, 0, 0, 1 } });

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) {
			var r = new float[4, 4];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					for (int k = 0; k < 4; k++) r[i, j] += a.m[i, k] * b.m[k, j];
			return new Matrix4x4(r);
		}

		public Vector3 MultiplyPoint3x4(Vector3 p) => new Vector3(
			m[0, 0] * p.x + m[0, 1] * p.y + m[0, 2] * p.z + m[0, 3],
			m[1, 0] * p.x + m[1, 1] * p.y + m[1, 2] * p.z + m[1, 3],
			m[2, 0] * p.x + m[2, 1] * p.y + m[2, 2] * p.z + m[2, 3]);
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public static Color gray => new Color(.5f, .5f, .5f, 1);
		public static Color red => new Color(1, 0, 0, 1);
		public static Color operator *(Color p, Color q) => new Color(p.r * q.r, p.g * q.g, p.b * q.b, p.a * q.a);
		public static Color Lerp(Color p, Color q, float t) => new Color(Mathf.Lerp(p.r, q.r, t), Mathf.Lerp(p.g, q.g, t), Mathf.Lerp(p.b, q.b, t), Mathf.Lerp(p.a, q.a, t));
		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public float xMax => x + width;
		public float yMax => y + height;
		public Vector2 center => new Vector2(x + width / 2, y + height / 2);
		public override string ToString() => $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Clamp01(float value) => Clamp(value, 0, 1);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static float InverseLerp(float a, float b, float value) => a != b ? Clamp01((value - a) / (b - a)) : 0;
		public static float Max(float a, float b) => Math.Max(a, b);
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>
		/// Max is never returned here, while Unity's float Range can return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}
}

// Stand-in for the Unity engine: vectors, rotations, colours and rectangles, with Unity's
// conventions (Euler angles in degrees applied z, then x, then y; angles read back in 0..360).
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		internal static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		internal float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }
		/// <summary>
		/// This stub gives zero only for an exactly zero vector; Unity also returns zero for
		/// magnitudes below 1e-5.
		/// </summary>
		internal Vector3 normalized { get { return magnitude > 0 ? this / magnitude : zero; } }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		internal static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		internal static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion Euler (float x, float y, float z) {
			return Axis(new Vector3(0, 1, 0), y) * Axis(new Vector3(1, 0, 0), x) * Axis(new Vector3(0, 0, 1), z);
		}

		public static Quaternion Euler (Vector3 euler) {
			return Euler(euler.x, euler.y, euler.z);
		}

		static Quaternion Axis (Vector3 axis, float degrees) {
			double half = degrees * Math.PI / 360;
			Vector3 v = axis * (float)Math.Sin(half);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		public Vector3 eulerAngles {
			get {
				double pitch = Math.Asin(Math.Max(-1, Math.Min(1, 2 * (w * x - y * z))));
				double yaw = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double roll = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
			}
		}

		static float Degrees (double radians) {
			// This stub rounds angles to 4 decimals before wrapping them into 0..360; Unity
			// returns the unrounded value.
			double d = Math.Round(radians * 180 / Math.PI, 4) % 360;
			return (float)(d < 0 ? d + 360 : d) + 0f;
		}

		// Looks along forward with the world's up kept up (no roll).
		public static Quaternion LookRotation (Vector3 forward) {
			if (forward.magnitude == 0) return identity;
			Vector3 f = forward.normalized;
			return Euler((float)(-Math.Asin(f.y) * 180 / Math.PI), (float)(Math.Atan2(f.x, f.z) * 180 / Math.PI), 0);
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp(t, 0, 1);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, wa = 1 - t, wb = t;
			if (dot < 0) {
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			if (dot < 0.9995) {
				double angle = Math.Acos(dot);
				wa = Math.Sin((1 - t) * angle) / Math.Sin(angle);
				wb = Math.Sin(t * angle) / Math.Sin(angle);
			}
			var q = new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		internal static Quaternion Inverse (Quaternion q) {
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		internal static Color white { get { return new Color(1, 1, 1, 1); } }

		public static Color Lerp (Color a, Color b, float t) {
			t = Mathf.Clamp(t, 0, 1);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
}

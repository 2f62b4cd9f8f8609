// Stand-in for UnityEngine's maths types (Vector3, Quaternion, Color, Mathf): the members that the
// scripts use, with System.Numerics doing the rotations.
namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward {
			get { return new Vector3 (0, 0, 1); }
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString () {
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		internal System.Numerics.Quaternion value;

		/// <summary>
		/// Turns about z, then x, then y, as Unity does.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { value = System.Numerics.Quaternion.CreateFromYawPitchRoll (y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			var p = System.Numerics.Vector3.Transform (new System.Numerics.Vector3 (point.x, point.y, point.z), rotation.value);
			return new Vector3 (p.X, p.Y, p.Z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp (Color a, Color b, float t) {
			t = System.Math.Clamp (t, 0f, 1f);
			return new Color (a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public override string ToString () {
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public static class Mathf {
		public const float Deg2Rad = System.MathF.PI / 180f;

		public static int FloorToInt (float f) {
			return (int)System.MathF.Floor (f);
		}

		/// <summary>
		/// Where value lies between a and b, clamped to 0 to 1; 0 when a equals b.
		/// </summary>
		public static float InverseLerp (float a, float b, float value) {
			return a == b ? 0f : System.Math.Clamp ((value - a) / (b - a), 0f, 1f);
		}

		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * System.Math.Clamp (t, 0f, 1f);
		}

		/// <summary>
		/// Lerp between angles in degrees, the short way round.
		/// </summary>
		public static float LerpAngle (float a, float b, float t) {
			float delta = ((b - a) % 360 + 540) % 360 - 180;
			return a + delta * System.Math.Clamp (t, 0f, 1f);
		}
	}
}

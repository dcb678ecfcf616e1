// Stand-in of the Unity 4 engine: vectors, rotations, rectangles and colours, with Unity's
// conventions (Euler angles applied Z, then X, then Y).
using System;
using System.Globalization;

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

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }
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

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		internal float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return a + (b - a) * t;
		}

		/// <summary>
		/// This stub writes two decimals, where Unity 4's Vector3.ToString writes one, giving (0.0,
		/// 3.0, -10.0).
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		static Quaternion Eje(float ex, float ey, float ez, float grados)
		{
			double mitad = grados * Math.PI / 360.0;
			float s = (float)Math.Sin(mitad);
			return new Quaternion(ex * s, ey * s, ez * s, (float)Math.Cos(mitad));
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return Eje(0f, 1f, 0f, y) * Eje(1f, 0f, 0f, x) * Eje(0f, 0f, 1f, z);
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2f;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		/// <summary>
		/// Degrees from 0 to 360 such that Euler(x, y, z) gives this rotation back.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				// The rotation matrix entries that the Z-X-Y order leaves simple.
				double m12 = 2 * (y * z - x * w);
				double ex = Math.Asin(Math.Clamp(-m12, -1.0, 1.0));
				double ey, ez;
				if (Math.Abs(m12) < 0.9999)
				{
					ey = Math.Atan2(2 * (x * z + y * w), 1 - 2 * (x * x + y * y));
					ez = Math.Atan2(2 * (x * y + z * w), 1 - 2 * (x * x + z * z));
				}
				else
				{
					ey = Math.Atan2(-2 * (x * z - y * w), 1 - 2 * (y * y + z * z));
					ez = 0;
				}
				return new Vector3(Grados(ex), Grados(ey), Grados(ez));
			}
			set { this = Euler(value.x, value.y, value.z); }
		}

		static float Grados(double radianes)
		{
			return (float)((radianes * 180.0 / Math.PI % 360.0 + 360.0) % 360.0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			float coseno = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (coseno < 0f)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				coseno = -coseno;
			}
			float fa = 1f - t;
			float fb = t;
			if (coseno < 0.9995f)
			{
				double angulo = Math.Acos(coseno);
				double seno = Math.Sin(angulo);
				fa = (float)(Math.Sin((1f - t) * angulo) / seno);
				fb = (float)(Math.Sin(t * angulo) / seno);
			}
			Quaternion q = new Quaternion(fa * a.x + fb * b.x, fa * a.y + fb * b.y, fa * a.z + fb * b.z, fa * a.w + fb * b.w);
			float largo = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / largo, q.y / largo, q.z / largo, q.w / largo);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float left, float top, float width, float height)
		{
			x = left;
			y = top;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color yellow { get { return new Color(1f, 0.92f, 0.016f); } }
		public static Color blue { get { return new Color(0f, 0f, 1f); } }
	}
}

// Stand-in for the Unity engine's value types (Color, Vector2, Vector3, Random): a plain
// replacement with the members the scripts use.
namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green = new Color (0f, 1f, 0f, 1f);
		public static Color red = new Color (1f, 0f, 0f, 1f);
		public static Color gray = new Color (0.5f, 0.5f, 0.5f, 1f);
		public static Color white = new Color (1f, 1f, 1f, 1f);
		public static Color yellow = new Color (1f, 0.92f, 0.016f, 1f);

		public override string ToString ()
		{
			return string.Format ("RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward = new Vector3 (0f, 0f, 1f);

		public static Vector3 operator * (Vector3 v, float d)
		{
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		/// <summary>
		/// From min up to, not including, max.
		/// </summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}
}

// Stand-in of the Unity engine's value types and GUI assets: plain data, nothing is drawn.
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

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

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

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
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

		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>
	/// Only two keys, unlike Unity's full KeyCode list.
	/// </summary>
	public enum KeyCode { UpArrow, DownArrow }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class Font
	{
	}

	public class Texture2D
	{
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are ignored and nothing waits, unlike Unity, where yielding this pauses a
		/// coroutine.
		/// </summary>
		public WaitForSeconds(float seconds)
		{
		}
	}
}

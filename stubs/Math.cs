// Stand-in for the Unity engine, not the engine: value types and Mathf.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	}

	/// <summary>
	/// Holds no rotation data, unlike Unity's four-component quaternion.
	/// </summary>
	public struct Quaternion { }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}
}

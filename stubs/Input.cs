// Stand-in for the Unity engine, not the engine: screen, time, platform, input and GUI as static state.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { Android, WindowsEditor }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { Space }

	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		/// <summary>
		/// Starts at 0 here; Unity starts it at 1.
		/// </summary>
		public static float timeScale;
	}

	public static class Application
	{
		public static RuntimePlatform platform;
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Dictionary<string, float> axes = new();
		public static HashSet<KeyCode> held = new(), released = new();
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyUp(KeyCode key) => released.Contains(key);
	}

	public static class GUI
	{
		public static List<string> drawn = new();
		/// <summary>
		/// Only records the texture name; Unity draws it.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) => drawn.Add(image.name);
	}
}

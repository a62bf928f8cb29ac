// Stand-in for the Unity engine's screen, time, platform, input and GUI: plain static state that
// the host (example/) sets each frame and reads back. Not the engine.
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
		public static float timeScale;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<KeyCode> held = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyUp(KeyCode key) => released.Contains(key);
	}

	public static class GUI
	{
		public static List<string> drawn = new List<string>();
		public static void DrawTexture(Rect position, Texture image) => drawn.Add(image.name);
	}
}

// Stand-in for the Unity engine: input, screen and time, set by the host and read by the scripts.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, I, S, T }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>What the host sets for one frame; the player loop clears it after the frame.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static bool leftButtonDown;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains(key); }

		public static bool GetMouseButtonDown (int button) { return button == 0 && leftButtonDown; }

		internal static void Clear ()
		{
			keysDown.Clear();
			leftButtonDown = false;
			touches = new Touch[0];
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}
}

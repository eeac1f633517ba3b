// Stand-in for the Unity engine: immediate-mode GUI, textures, logging and the other small services the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Records what is drawn this frame; a button is pressed by this frame's left click.</summary>
	public static class GUI
	{
		public static readonly List<string> drawn = new List<string>();

		public static void Box (Rect position, string text) { drawn.Add("Box " + position + " " + text); }

		public static void Label (Rect position, string text) { drawn.Add("Label " + position + " " + text); }

		public static void Label (Rect position, Texture image) { drawn.Add("Label " + position + " texture " + image.name); }

		public static void DrawTexture (Rect position, Texture image) { drawn.Add("DrawTexture " + position + " " + image.name); }

		public static bool Button (Rect position, string text)
		{
			drawn.Add("Button " + position + " " + text);
			return Input.GetMouseButtonDown(0)
				&& position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	/// <summary>A blank placeholder: the demo's art is not part of the project.</summary>
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }

		public static void LogError (object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		// Only marks the inspector's slider bounds; nothing here reads them.
		public RangeAttribute (float min, float max) { }
	}
}

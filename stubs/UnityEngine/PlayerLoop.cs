// Stand-in for the Unity engine: the player loop, on the host's side. It holds the scene and runs frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		/// <summary>The scene: every GameObject made, less those destroyed.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();

		/// <summary>Empties the scene and sets time and input back to the start.</summary>
		public static void Reset ()
		{
			objects.Clear();
			destroys.Clear();
			GUI.drawn.Clear();
			Input.Clear();
			Time.time = Time.deltaTime = 0;
		}

		/// <summary>Runs one frame that lasts the given seconds, with the input the host has set.</summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach (Component component in Active()) {
				if (component.started) continue;
				component.started = true;
				Call(component, "Awake");
				Call(component, "Start");
			}
			foreach (Component component in Active()) Call(component, "Update");
			foreach (Component component in Active()) Call(component, "LateUpdate");
			GUI.drawn.Clear();
			foreach (Component component in Active()) Call(component, "OnGUI");
			foreach (KeyValuePair<Object, float> due in destroys.ToArray()) {
				if (due.Value > Time.time) continue;
				destroys.Remove(due);
				if (due.Key is GameObject gone) objects.Remove(gone);
				else if (due.Key is Component part) part.gameObject.components.Remove(part);
			}
			Input.Clear();
		}

		static List<Component> Active ()
		{
			List<Component> found = new List<Component>();
			foreach (GameObject gameObject in objects.ToArray())
				if (gameObject.activeSelf) found.AddRange(gameObject.components);
			return found;
		}

		internal static MethodInfo Find (Component component, string methodName)
		{
			return component.GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		}

		// A script that throws is logged in one line, as Unity logs it, and the frame goes on.
		static void Call (Component component, string methodName)
		{
			MethodInfo method = Find(component, methodName);
			if (method == null) return;
			try {
				method.Invoke(component, null);
			} catch (TargetInvocationException e) {
				Exception cause = e;
				while (cause is TargetInvocationException && cause.InnerException != null) cause = cause.InnerException;
				Debug.LogError(cause.GetType().Name + ": " + cause.Message);
			}
		}
	}
}

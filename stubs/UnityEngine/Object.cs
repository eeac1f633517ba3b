// Stand-in for the Unity engine: objects, components and the scene graph, only the members the scripts call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// The clone's Awake and Start wait for the next frame, unlike Unity, which calls Awake
		/// inside Instantiate for an active object.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.components.Clear();
			foreach (Component part in source.components) {
				Component copy = (Component)part.MemberwiseClone();
				copy.gameObject = clone;
				copy.started = false;
				clone.components.Add(copy);
			}
			clone.SetActive(source.activeSelf);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			if (original is GameObject) return clone;
			return clone.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy (Object obj, float t)
		{
			PlayerLoop.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public ParticleEmitter particleEmitter { get { return gameObject.GetComponent<ParticleEmitter>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message)
		{
			Debug.Log(message);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; }

		/// <summary>Makes an active object with a Transform and puts it in the scene.</summary>
		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return null;
		}

		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable is called, unlike Unity.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>Calls the named method on every component that has it; logs an error when none has.</summary>
		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (Component component in components.ToArray()) {
				MethodInfo method = PlayerLoop.Find(component, methodName);
				if (method == null) continue;
				received = true;
				method.Invoke(component, null);
			}
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Turns by Euler angles in degrees, about the world's axes or the object's own.</summary>
		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
		}
	}
}

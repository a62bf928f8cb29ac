// Stand-in for the Unity engine, not the engine: objects and components, no physics, rendering or sound.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Gives an empty object with only name and pose; Unity copies the original and its
		/// components.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removes at once, ignoring non-GameObjects; Unity destroys at frame end, components too.
		/// </summary>
		public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new();
		public string tag;
		public Transform transform;
		List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass, velocity;
	}

	public class WheelCollider : Component
	{
		public float motorTorque, brakeTorque, steerAngle, suspensionDistance;
	}

	public class AudioSource : Behaviour
	{
		public float pitch;
	}

	public class Camera : Behaviour { }
	public class Renderer : Component { }
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Collision
	{
		public GameObject gameObject;
	}
}

// Stand-in for the Unity engine's objects (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, Resources): a plain scene list that the game's scripts run on.
// It is not the engine; Engine.cs runs its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				Engine.destroys.Add(obj);
			}
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Copies only the name, with (Clone) added, and the tag; the copy has just a
			// Transform, unlike Unity, which copies every component and child.
			var copy = new GameObject(original.name + "(Clone)") { tag = ((GameObject)original).tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public bool activeSelf { get; private set; } = true;

		public bool active { get => activeSelf; set => activeSelf = value; }

		public Transform transform => (Transform)components[0];

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			AddComponent<Transform>();
			if (inScene)
			{
				Engine.scene.Add(this);
			}
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Engine.awaiting.Add(behaviour);
			}
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.activeSelf && o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => GetComponents(type).FirstOrDefault();

		public Component GetComponent(string type) => gameObject.components.FirstOrDefault(c => c.GetType().Name == type);

		public Component[] GetComponents(Type type) => gameObject.components.Where(type.IsInstanceOfType).ToArray();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Transform parent;

		/// <summary>
		/// The same value as rotation whatever the parent, unlike Unity, where it is relative to
		/// the parent.
		/// </summary>
		public Quaternion localRotation { get => rotation; set => rotation = value; }

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

		public Vector3 InverseTransformDirection(Vector3 direction) => new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w) * direction;
	}

	public static class Resources
	{
		// The art is missing: each name loads a blank GameObject that is not in the scene.
		public static Object Load(string path) => new GameObject(path, false);
	}
}

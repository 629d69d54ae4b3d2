// Stand-in for the Unity engine: scene objects and their components, with only what this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		// Objects that Destroy was called on this frame; the host removes them when the frame ends.
		public static List<Object> destroying = new List<Object>();

		public string name;

		public static void Destroy(Object obj)
		{
			Object.destroying.Add(obj);
		}
	}

	public class GameObject : Object
	{
		// The objects of the loaded scene; the host clears it to load another.
		public static List<GameObject> scene = new List<GameObject>();

		public bool active = true;

		public Transform transform;

		private List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			GameObject.scene.Add(this);
		}

		public Rigidbody rigidbody
		{
			get
			{
				return (Rigidbody)this.GetComponent(typeof(Rigidbody));
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in GameObject.scene)
			{
				if (gameObject.active && gameObject.name == name)
				{
					return gameObject;
				}
			}
			return null;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in this.components)
			{
				if (type.IsInstanceOfType(component))
				{
					return component;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class Transform : Component
	{
		public Transform parent;

		// Shows or hides this transform's object.
		public bool active
		{
			get
			{
				return this.gameObject.active;
			}
			set
			{
				this.gameObject.active = value;
			}
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Texture2D : Object
	{
	}

	public class GUITexture : Component
	{
		public Texture2D texture;

		public Color color;

		public bool enabled = true;

		// Where the texture is drawn, in screen pixels.
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return this.pixelInset.Contains(screenPosition);
		}
	}
}

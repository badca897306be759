// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: objects, components and
// their lifecycle, with only the members that the game's scripts call. Host drives it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// False for a missing or destroyed object, as in Unity.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Takes effect at once: a destroyed GameObject takes its components with it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				Host.objects.Remove(go);
				foreach (Component part in go.components)
				{
					part.destroyed = true;
				}
			}
			else if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Host.objects)
			{
				foreach (Component component in go.components)
				{
					if (type.IsInstanceOfType(component))
					{
						return component;
					}
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Behaviour : Component
	{
		private bool _enabled = true;
		internal bool awake;
		internal bool started;

		/// <summary>
		/// A change calls OnEnable or OnDisable once the behaviour is awake on an active GameObject.
		/// </summary>
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value)
				{
					return;
				}
				_enabled = value;
				if (awake && gameObject.activeSelf)
				{
					Host.Send(this, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public Transform transform { get; private set; }

		/// <summary>
		/// Adds the [RequireComponent] types that are missing first, then wakes the new component.
		/// </summary>
		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		private Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!components.Exists(required.type.IsInstanceOfType))
				{
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Host.Wake(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(component => component is T);
		}

		/// <summary>
		/// Activating wakes the components that are not awake yet; the others get OnEnable or
		/// OnDisable when they are enabled.
		/// </summary>
		public void SetActive(bool value)
		{
			if (activeSelf == value)
			{
				return;
			}
			activeSelf = value;
			foreach (Component component in components.ToArray())
			{
				if (component is Behaviour behaviour && behaviour.awake && behaviour.enabled)
				{
					Host.Send(behaviour, value ? "OnEnable" : "OnDisable");
				}
				else
				{
					Host.Wake(component);
				}
			}
		}

		public static GameObject Find(string name)
		{
			return Host.objects.Find(go => go.name == name);
		}
	}
}

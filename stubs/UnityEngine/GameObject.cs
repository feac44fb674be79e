// Stand-in of the Unity engine's scene objects: a plain list of named objects with components.
// There is no hierarchy, so every object is a root and its local and world values are one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		/// <summary>The objects of the loaded scene; the host clears it when it loads another.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();

		public string name;
		public Transform transform = new Transform();
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.active && o.name == name);
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public bool activeInHierarchy
		{
			get { return active; }
		}

		public GUITexture guiTexture
		{
			get { return (GUITexture)components.Find(c => c is GUITexture); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				Call(component, methodName, value);
		}

		internal static void Call(object target, string methodName, object value)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}

	public class Component
	{
		public GameObject gameObject;
	}

	public class Collider : Component
	{
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Runs the method at once: the host has no clock to wait on.</summary>
		public void Invoke(string methodName, float time)
		{
			GameObject.Call(this, methodName, null);
		}

		/// <summary>Runs the coroutine to its end at once, each wait included.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color;

		/// <summary>The pixelInset moved by the object's position as a fraction of the screen.</summary>
		public Rect GetScreenRect()
		{
			Vector3 position = gameObject.transform.position;
			return new Rect(pixelInset.x + position.x * Screen.width, pixelInset.y + position.y * Screen.height, pixelInset.width, pixelInset.height);
		}
	}
}

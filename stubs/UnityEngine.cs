// Stand-in for the Unity engine: the members the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) { return (object)o != null; }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			// The copy comes out active and keeps the source's name, unlike Unity, where an
			// inactive original gives an inactive copy named with (Clone) and no Awake runs.
			GameObject copy = source.Copy();
			copy.transform.position = position;
			copy.SendMessage("Awake");
			copy.SendMessage("OnEnable");
			return (T)(original is GameObject ? copy : (Object)copy.components[source.components.IndexOf(original as Component)]);
		}

		// No scene is ever unloaded here, so every object already survives.
		public static void DontDestroyOnLoad(Object target) { }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get { return (Transform)components[0]; } }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}

		/// <summary>
		/// Unlike Unity, which calls Awake and OnEnable on a script added to an active object, this
		/// stub calls neither, so callers send Awake themselves.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		/// <summary>
		/// Turning an object off sends no OnDisable here, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling)
				SendMessage("OnEnable");
		}

		// Calls the method of that name, private ones too, on each component.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		internal GameObject Copy()
		{
			GameObject copy = new GameObject(name) { tag = tag };
			copy.components = components.Select(c => c.CopyTo(copy)).ToList();
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
		public Transform root { get { return parent == null ? this : parent.root; } }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 up = new Vector3(0, 1, 0);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class HideInInspector : Attribute { }
}

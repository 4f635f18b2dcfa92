// Stand-in for the Unity engine, which can't run here: objects, components, their messages, touches.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class HideInInspector: Attribute { }
	public class Sprite { }

	public class Component
	{
		internal static List<Component> all = new List<Component>();
		internal bool awake;
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.InChildren<T>(includeInactive).ToArray();
		public static T FindObjectOfType<T>() where T: Component => all.OfType<T>().FirstOrDefault(c => c.gameObject.activeSelf);
		internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class MonoBehaviour: Component { }

	public class Transform: Component
	{
		internal List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Unlike Unity, the child is not removed from any earlier parent, and a null parent throws
		/// instead of detaching.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);
	}

	public class RectTransform: Transform { public Vector2 anchoredPosition; }
	public class Camera: Component { public float orthographicSize; }

	public class GameObject
	{
		List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
		}

		public Transform transform => (Transform)components[0];
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T: Component, new()
		{
			T component = new T { gameObject = this };
			if (component is Transform)
				components[0] = component;
			else
				components.Add(component);
			Component.all.Add(component);
			if (activeSelf)
				Wake(component);
			return component;
		}

		/// <summary>
		/// Only this object's components get OnEnable or OnDisable; unlike Unity, children's
		/// components are left alone.
		/// </summary>
		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			foreach (Component component in components.ToArray())
				if (value)
					Wake(component);
				else
					component.Send("OnDisable");
		}

		public void SendMessage(string message)
		{
			foreach (Component component in components.ToArray())
				component.Send(message);
		}

		void Wake(Component component)
		{
			if (!component.awake)
				component.Send("Awake");
			component.awake = true;
			component.Send("OnEnable");
		}

		internal IEnumerable<T> InChildren<T>(bool includeInactive) => components.OfType<T>().Concat(transform.children
			.Where(child => includeInactive || child.gameObject.activeSelf)
			.SelectMany(child => child.gameObject.InChildren<T>(includeInactive)));
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude => (float)Math.Sqrt(x * x + y * y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Touch { public Vector2 position, deltaPosition; }

	public static class Input
	{
		/// <summary>
		/// Settable here so frames can be scripted; in Unity it is read-only.
		/// </summary>
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	/// <summary>
	/// Fixed at 1080, whereas Unity reports the real screen width.
	/// </summary>
	public static class Screen { public static int width = 1080; }

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, unlike Unity, which saves values across runs.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => values[key] = value;
	}

	namespace UI { public class Image: MonoBehaviour { public Sprite sprite; } }
}

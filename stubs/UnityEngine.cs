// Stand-in for the Unity engine: the members the game's scripts call, and a player loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Removes a GameObject from the scene at once and does nothing for a component, whereas
		/// Unity destroys either at the end of the frame.
		/// </summary>
		public static void Destroy(Object o) => Engine.Scene.Remove(o as GameObject);
		public static void DontDestroyOnLoad(Object o) { }
		public static T[] FindObjectsOfType<T>() => Engine.All.OfType<T>().ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;
	}

	public class MonoBehaviour : Component
	{
		internal List<(IEnumerator routine, int frame, float due)> routines = new();
		public static void print(object message) => Debug.Log(message);
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Engine.frame, Engine.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new();
		public bool activeSelf = true;
		public GameObject() => Engine.Scene.Add(this);
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}
	}

	// The host's player loop: one call runs one frame.
	public static class Engine
	{
		public static List<GameObject> Scene = new();
		internal static int frame;
		internal static float time;
		internal static IEnumerable<Component> All => Scene.SelectMany(g => g.components);
		public static void Update(float deltaTime)
		{
			frame++;
			time += deltaTime;
			// Inactive objects still get Start, Update and coroutines here, unlike Unity.
			foreach (var c in All.ToList())
			{
				if (!c.started)
				{
					c.started = true;
					Call(c, "Start");
				}
				Call(c, "Update");
				if (c is MonoBehaviour m)
					foreach (var r in m.routines.ToList())
						if (r.frame < frame && r.due <= time)
						{
							m.routines.Remove(r);
							m.StartCoroutine(r.routine);
						}
			}
		}
		/// <summary>
		/// Only non-public Awake, Start and Update are found, so public ones never run here,
		/// whereas Unity calls them at any access level.
		/// </summary>
		internal static void Call(Component c, string name) =>
			c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new();
		public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int i ? i : 0;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

	public record WaitForSeconds(float seconds);

	public enum RuntimePlatform { Android, WindowsPlayer }

	public static class Application { public static RuntimePlatform platform = RuntimePlatform.Android; }
}

namespace UnityEngine.UI
{
	public class Button : Component { public bool interactable = true; }
	public class Text : Component { public string text; }
}

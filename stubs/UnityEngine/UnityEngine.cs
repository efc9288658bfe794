// Stands in for the Unity engine, which is the host and not rebuilt: only the members that the
// scripts of src/ call, and what the example needs to build screens and run frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661
	public class Object
	{
		bool destroyed;

		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				gameObject.components.ToList().ForEach(Destroy);
				GameObject.scene.Remove(gameObject);
			}
			if (obj is MonoBehaviour component)
			{
				component.gameObject.components.Remove(component);
				component.Send("OnDestroy");
			}
			obj.destroyed = true;
		}

		// As in the engine, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
	}

	public class GameObject : Object
	{
		// The objects of the open screen, in the order they were made.
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		public string name;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			component.Send("Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);
		public void SetActive(bool value) => activeSelf = value;
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
		bool started;

		internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		// One frame of the host: Start once, then Update, on each component of the active objects.
		public static void RunFrame(float deltaTime, params KeyCode[] released)
		{
			Time.deltaTime = deltaTime;
			Input.released = released;
			foreach (var component in GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).ToList())
			{
				if (!component.started)
				{
					component.started = true;
					component.Send("Start");
				}
				component.Send("Update");
			}
			Input.released = new KeyCode[0];
		}
	}

	public enum KeyCode { Space }

	public static class Input
	{
		internal static KeyCode[] released = new KeyCode[0];
		public static bool GetKeyUp(KeyCode key) => released.Contains(key);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static float GetFloat(string key, float defaultValue) => prefs.TryGetValue(key, out var value) ? (float)value : defaultValue;
		public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out var value) ? (string)value : defaultValue;
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The build settings: each screen's name and what builds its objects.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static void LoadScene(string sceneName)
		{
			if (!scenes.ContainsKey(sceneName))
			{
				Console.Error.WriteLine("Scene '" + sceneName + "' is not in the build settings.");
				return;
			}
			GameObject.scene.ToList().ForEach(Object.Destroy);
			scenes[sceneName]();
		}
	}
}

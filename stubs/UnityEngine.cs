// Stand-in for the Unity engine: only what the game's scripts call, run by a plain player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Empty here, unlike Unity, which keeps the object across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		/// <summary>
		/// Removes a behaviour from the loop at once, unlike Unity's delayed destroy; a GameObject
		/// passed does nothing here.
		/// </summary>
		public static void Destroy(Object target) => PlayerLoop.behaviours.Remove(target as MonoBehaviour);

		public static T[] FindObjectsOfType<T>() => PlayerLoop.behaviours.OfType<T>().ToArray();
	}

	public class GameObject : Object
	{
		List<Component> components = new();
		public bool activeSelf = true;

		/// <summary>
		/// Only sets the flag; unlike Unity, an inactive object's behaviours still get Update.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				PlayerLoop.Add(behaviour);
			}
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => PlayerLoop.Resume(routine);
	}

	public class WaitForSeconds(float seconds)
	{
		public float seconds = seconds;
	}

	public static class PlayerLoop
	{
		internal static List<MonoBehaviour> behaviours = new();
		static HashSet<MonoBehaviour> started = new();
		static List<(IEnumerator routine, float at)> waiting = new();
		static float time;

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
			Call(behaviour, "Awake");
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				waiting.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
			}
		}

		public static void Frame(float seconds)
		{
			time += seconds;
			foreach (var behaviour in behaviours.Where(started.Add).ToArray())
			{
				Call(behaviour, "Start");
			}
			foreach (var behaviour in behaviours.ToArray())
			{
				Call(behaviour, "Update");
			}
			foreach (var wait in waiting.Where(w => w.at <= time).ToArray())
			{
				waiting.Remove(wait);
				Resume(wait.routine);
			}
		}

		public static void Reset()
		{
			behaviours.Clear();
			waiting.Clear();
		}

		static void Call(MonoBehaviour behaviour, string method) => behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
	}

	public static class PlayerPrefs
	{
		const string file = "prefs.txt";
		/// <summary>
		/// Values live in prefs.txt and are written on every change, where Unity writes on Save or
		/// quit.
		/// </summary>
		static Dictionary<string, int> values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int value) ? value : defaultValue;

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string identifier = "com.example.game";
		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	public class AudioSource : Component
	{
		public void Play() => Console.WriteLine("sound");
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Selectable : Component
	{
		public bool interactable = true;
	}

	public class Button : Selectable { }

	public class Toggle : Selectable { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Console.WriteLine("scene " + sceneName);
	}
}

// Stand-in for the Unity engine: only what the game's scripts and the start call, run by a plain player loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed, keep;

		/// <summary>
		/// The object is destroyed at once and leaves the scene list here, unlike Unity, which
		/// destroys it at the end of the current frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			o.destroyed = true;
			if (o is GameObject g) {
				g.components.ForEach(c => c.destroyed = true);
				GameObject.all.Remove(g);
			}
		}
		public static void DontDestroyOnLoad(Object o) { o.keep = true; }
		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name) { this.name = name; all.Add(this); }
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			c.Call("Awake");
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;
		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time) { PlayerLoop.invokes.Add((this, methodName, time)); }
		public static void print(object message) { Console.WriteLine(message); }
	}

	public static class PlayerLoop
	{
		public static Action later;
		internal static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		public static void Frame()
		{
			SceneManager.Apply();
			foreach (var c in GameObject.all.SelectMany(g => g.components).ToList()) {
				if (c == null || !c.gameObject.activeSelf) continue;
				if (!c.started) { c.started = true; c.Call("Start"); }
				c.Call("Update");
			}
			for (int i = 0; i < invokes.Count; i++)
				invokes[i] = (invokes[i].target, invokes[i].method, invokes[i].time - Time.deltaTime * Time.timeScale);
			var due = invokes.FindAll(i => i.time <= 0);
			invokes.RemoveAll(i => i.time <= 0);
			foreach (var i in due) if (i.target != null) i.target.Call(i.method);
			var answers = later;
			later = null;
			answers?.Invoke();
		}
	}

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
	public static class Application { public static bool quit; public static void Quit() { quit = true; } }
	/// <summary>
	/// deltaTime is a fixed 0.1 seconds in this stub, unlike Unity, where it is the measured frame
	/// time.
	/// </summary>
	public static class Time { public static float timeScale = 1f, deltaTime = 0.1f; }
	public enum KeyCode { Escape }
	public static class Input { public static KeyCode? down; public static bool GetKeyDown(KeyCode key) => down == key; }

	/// <summary>
	/// Only ints are held, in memory for one run, unlike Unity's PlayerPrefs, which also store
	/// floats and strings and keep them on disk.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public class AudioClip : Object { }
	public class AudioSource : Component { public void PlayOneShot(AudioClip clip) { Console.WriteLine("AudioSource plays " + clip.name); } }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; public int buildIndex; }

	public static class SceneManager
	{
		public static (string name, Action build)[] buildList;
		static Scene active;
		static string pending;

		public static Scene GetActiveScene() => active;
		public static void LoadScene(string name) { pending = name; }
		public static void Apply()
		{
			if (pending == null) return;
			foreach (var g in GameObject.all.Where(g => !g.keep).ToList()) Object.Destroy(g);
			active = new Scene { name = pending, buildIndex = Array.FindIndex(buildList, s => s.name == pending) };
			pending = null;
			buildList[active.buildIndex].build();
		}
	}
}

namespace UnityEngine.UI { public class Text : MonoBehaviour { public string text; } }
namespace UnityEngine.EventSystems { }

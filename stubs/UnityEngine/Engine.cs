// Stand-in for the Unity player's loop and its static services: Time, Application, PlayerPrefs (in memory), Resources
// (placeholder files beside the build), Input (set by the host), Random and Debug. What Unity would show or play is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The host's side of the player: it runs frames and builds the scene that a load names.
	public static class Engine
	{
		public const float FixedStep = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static Action<string> SceneLoader;
		internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(GameObject gameObject, float due)> destroys = new List<(GameObject, float)>();
		internal static string pendingLevel;
		static float fixedTime;
		static int frameCount;

		static bool Alive(MonoBehaviour script) => script.gameObject.activeInHierarchy;

		static List<MonoBehaviour> Scripts() => objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Run(string method)
		{
			foreach (var script in Scripts()) if (script.started && Alive(script)) Call(script, method);
		}

		public static object Call(MonoBehaviour script, string method, params object[] args)
		{
			var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(script, m.GetParameters().Length == 0 ? null : args);
		}

		// One frame of FixedStep seconds; input, when given, comes after Start and before Update (mouse events).
		public static void Frame(Action input = null)
		{
			frameCount++;
			Time.deltaTime = FixedStep * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var script in Scripts().Where(s => !s.started))
			{
				if (!Alive(script)) continue;
				script.started = true;
				if (Call(script, "Start") is IEnumerator routine) StartCoroutine(script, routine);
			}
			input?.Invoke();
			Run("Update");
			// FixedUpdate runs after Update here, while Unity runs the frame's fixed steps before
			// Update.
			for (fixedTime += Time.deltaTime; fixedTime > FixedStep / 2; fixedTime -= FixedStep)
			{
				Run("FixedUpdate");
				Physics2D.Step(FixedStep);
			}
			Run("LateUpdate");
			foreach (var due in invokes.Where(i => i.due <= Time.time + 0.0001f).ToList())
			{
				invokes.Remove(due);
				if (!due.script.gameObject.destroyed) Call(due.script, due.method);
			}
			foreach (var c in coroutines.ToList())
			{
				if (c.done || c.owner.gameObject.destroyed) coroutines.Remove(c);
				else if (c.frame != frameCount && Alive(c.owner) && !(c.routine.Current is Coroutine inner && !inner.done)) Step(c);
			}
			foreach (var d in destroys.Where(d => d.due <= Time.time + 0.0001f).ToList()) Destroy(d.gameObject, 0);
			if (pendingLevel != null) Load(pendingLevel);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.frame = frameCount;
			c.done = !c.routine.MoveNext();
		}

		internal static void Destroy(GameObject gameObject, float delay)
		{
			destroys.RemoveAll(d => d.gameObject == gameObject);
			if (delay > 0) { destroys.Add((gameObject, Time.time + delay)); return; }
			// A zero delay destroys the object at once, while Unity destroys it only after the
			// current Update loop.
			Ended(gameObject);
			objects.Remove(gameObject);
			invokes.RemoveAll(i => i.script.gameObject == gameObject);
			foreach (Transform child in gameObject.transform) Destroy(child.gameObject, 0);
			gameObject.transform.parent = null;
		}

		// A destroyed object's scripts that have started get OnDestroy.
		static void Ended(GameObject gameObject)
		{
			gameObject.destroyed = true;
			foreach (var script in gameObject.components.OfType<MonoBehaviour>().Where(s => s.started)) Call(script, "OnDestroy");
		}

		// Ends the scene and has the host build the one named, as Application.LoadLevel does at the end of a frame.
		public static void Load(string level)
		{
			pendingLevel = null;
			foreach (var o in objects) Ended(o);
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			destroys.Clear();
			Physics2D.touching.Clear();
			Application.loadedLevelName = level;
			Console.WriteLine("scene: " + level);
			SceneLoader?.Invoke(level);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static bool isMobilePlatform;
		public static string loadedLevelName = "";

		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		public static void OpenURL(string url) => Console.WriteLine("url: " + url);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log: " + message);
	}

	public static class Resources
	{
		// A placeholder file under Resources/ beside the build: .png is a sprite, .controller an animator controller,
		// .prefab a GameObject holding the components that its lines name.
		public static Object Load(string path)
		{
			var file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").FirstOrDefault();
			switch (Path.GetExtension(file))
			{
				case ".png": return new Sprite { name = path };
				case ".controller": return new RuntimeAnimatorController { name = path };
				case ".prefab":
					var prefab = new GameObject(path, false);
					foreach (var line in File.ReadAllLines(file))
						prefab.AddComponent((Component)Activator.CreateInstance(typeof(Object).Assembly.GetType("UnityEngine." + line.Trim())));
					return prefab;
				default: return null;
			}
		}

		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}

	public enum KeyCode { Space, Escape, LeftArrow, RightArrow }

	public enum TouchPhase { Began, Moved, Stationary }

	public struct Touch
	{
		public TouchPhase phase;
	}

	// Set by the host each frame: keys gone down this frame, keys held, touches.
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static bool GetKey(KeyCode key) => keysHeld.Contains(key);
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		/// <summary>
		/// The axis name is ignored and the value jumps straight to -1, 0 or 1, while Unity reads
		/// the named axis and smooths keyboard input.
		/// </summary>
		public static float GetAxis(string axisName) => (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
		public static void InitState(int seed) => random = new System.Random(seed);
	}
}

// Stand-in for the Unity engine's player loop and services (Time, coroutines, Input, scene
// loading, Application, PlayerPrefs, QualitySettings, Screen, AudioListener, Debug). The host
// plays the engine's part by calling Engine.Frame; nothing here is the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<MonoBehaviour> awaiting = new List<MonoBehaviour>();
		internal static readonly List<Object> destroys = new List<Object>();
		internal static string sceneToLoad;
		static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> running = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;

		// host: runs one frame of the given length, in Unity's order of messages.
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds;
			Time.time += seconds;
			Input.NextFrame();
			// Awake comes at the start of the next frame, for objects that are active by then,
			// unlike Unity, which calls it as soon as the component is added to an active object.
			var awake = awaiting.Where(b => b.gameObject.activeSelf).ToList();
			awaiting.RemoveAll(awake.Contains);
			awake.ForEach(b => Send(b, "Awake"));
			starting.AddRange(awake);
			foreach (var b in starting.Where(Live).ToList())
			{
				starting.Remove(b);
				running.Add(b);
				if (Send(b, "Start") is IEnumerator routine)
				{
					Run(b, routine);
				}
			}
			running.Where(Live).ToList().ForEach(b => Send(b, "Update"));
			routines.Where(r => r.frame < frame && Time.time >= r.until).ToList().ForEach(Step);
			running.Where(Live).ToList().ForEach(b => Send(b, "OnGUI"));
			if (sceneToLoad != null)
			{
				// Loading a scene here only destroys the current objects and records the name,
				// unlike Unity, which also builds the new scene's objects; the host builds them
				// instead.
				destroys.AddRange(scene);
				SceneManagement.SceneManager.lastLoaded = sceneToLoad;
				sceneToLoad = null;
			}
			foreach (var obj in destroys)
			{
				var gone = obj is GameObject g ? g.components : new List<Component> { (Component)obj };
				scene.Remove(obj as GameObject);
				(obj as Component)?.gameObject.components.Remove((Component)obj);
				foreach (var list in new[] { awaiting, starting, running })
				{
					list.RemoveAll(gone.Contains);
				}
				routines.RemoveAll(r => gone.Contains(r.owner));
			}
			destroys.Clear();
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body) => Step(new Routine { owner = owner, body = body });

		static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (routine.body.MoveNext())
			{
				routine.frame = frame;
				routine.until = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
				routines.Add(routine);
			}
		}

		static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.activeSelf;

		static object Send(MonoBehaviour b, string message) =>
			b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;
	}

	public static class Input
	{
		static Touch[] touches = new Touch[0];
		static Touch[] next = new Touch[0];

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];

		// host: the touches of the next frame.
		public static void SetTouches(params Touch[] touchesOfNextFrame) => next = touchesOfNextFrame;

		internal static void NextFrame()
		{
			touches = next;
			next = new Touch[0];
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		// host: whether the game asked to quit.
		public static bool quitRequested { get; private set; }

		public static void Quit() => quitRequested = true;

		public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name, SceneManagement.LoadSceneMode.Single);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

		public static float GetFloat(string key, float defaultValue = 0f) => prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue;

		// host: reads a saved string.
		public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";

		public static void SetInt(string key, int value) => prefs[key] = value;

		public static void SetFloat(string key, float value) => prefs[key] = value;

		public static void SetString(string key, string value) => prefs[key] = value;

		public static bool HasKey(string key) => prefs.ContainsKey(key);

		public static void DeleteAll() => prefs.Clear();

		// Prefs live in memory for the life of the process, so there is nothing to write.
		public static void Save()
		{
		}
	}

	public static class QualitySettings
	{
		static int level = 2;

		public static int GetQualityLevel() => level;

		/// <summary>
		/// The second argument is ignored and only the number is stored, unlike Unity, which also
		/// applies that level's settings.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
	}

	public class Screen
	{
		public static int width { get; private set; } = 1920;

		public static int height { get; private set; } = 1080;

		/// <summary>
		/// The fullscreen argument is ignored, unlike Unity, which sets the window mode with it.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		// host: the name of the scene last loaded.
		public static string lastLoaded { get; internal set; }

		public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.sceneToLoad = sceneName;
	}
}

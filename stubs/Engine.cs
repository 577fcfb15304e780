// Stand-in for the Unity engine: the loaded scene and the frame loop that calls the scripts, time,
// scene loading, player prefs and quitting. The members marked "host:" are what a host program
// calls in the engine's place.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// host: every object of the loaded scene, active or not, in creation order
		public static readonly List<GameObject> objects = new List<GameObject>();
		// host: builds the objects of the scene of the given name
		public static Action<string> sceneBuilder;
		// host: set when the game quits
		public static bool quit;

		internal static readonly List<Component> components = new List<Component>();
		internal static string sceneName = "", pendingScene;
		static bool loaded;
		static readonly Dictionary<(Type, string), MethodInfo> callbacks = new Dictionary<(Type, string), MethodInfo>();

		// host: loads a scene at once: every object goes, the builder makes the new ones, and
		// those active in the hierarchy wake in creation order.
		public static void LoadScene(string name)
		{
			objects.Clear();
			components.Clear();
			loaded = false;
			pendingScene = null;
			sceneName = name;
			sceneBuilder(name);
			loaded = true;
			Wake(null);
		}

		// Awake once on each component under root (or in the scene) that is active in the
		// hierarchy, marked before the call.
		internal static void Wake(GameObject root)
		{
			if (!loaded) return;
			foreach (var component in components.ToArray())
				if (!component.awoken && component.gameObject.activeInHierarchy && (root == null || component.transform.IsChildOf(root.transform)))
				{
					component.awoken = true;
					Call(component, "Awake");
				}
		}

		// host: runs one frame: Start where it is due, then FixedUpdate, Update and OnGUI on the
		// enabled behaviours of active objects; a scene asked for during the frame loads after it.
		public static void Frame()
		{
			Each("Start");
			Each("FixedUpdate");
			Each("Update");
			GUI.BeginFrame();
			Each("OnGUI");
			Input.EndFrame();
			Time.frameCount++;
			if (pendingScene != null) LoadScene(pendingScene);
		}

		// Start runs once, on behaviours not started yet; the others only on started ones.
		static void Each(string callback)
		{
			foreach (var component in components.ToArray())
				if (component is MonoBehaviour b && b.awoken && b.enabled && b.gameObject.activeInHierarchy && b.started != (callback == "Start"))
				{
					b.started = true;
					GUI.matrix = Matrix4x4.identity;
					Call(b, callback);
				}
		}

		// Callbacks are found by name, public or not; an exception is printed and the frame goes on.
		static void Call(Component component, string name)
		{
			var key = (component.GetType(), name);
			if (!callbacks.TryGetValue(key, out var method))
				callbacks[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				method?.Invoke(component, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine($"{e.InnerException.GetType().Name}: {e.InnerException.Message} (in {key.Item1.Name}.{name})");
			}
		}
	}

	// One frame is one fixed step of 0.02 s.
	public static class Time
	{
		public static int frameCount { get; internal set; }
		public static float time => frameCount * 0.02f;
		public static float deltaTime => 0.02f;
		public static float fixedDeltaTime => 0.02f;
	}

	public static class Application
	{
		// Writes the player prefs out and tells the host to stop.
		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetString(string key, string value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string s ? s : "";
		public static float GetFloat(string key) => values.TryGetValue(key, out var value) && value is float f ? f : 0;
		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;

		// Writes every value to PlayerPrefs.txt in the working directory, a key=value line each.
		public static void Save() => File.WriteAllLines("PlayerPrefs.txt", values.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };

		// The scene changes at the end of the frame.
		public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
	}
}

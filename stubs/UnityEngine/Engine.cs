// Stands in for the Unity engine: the player loop a host drives, one frame a step, and a reset between runs.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		// The host builds each scene that the game loads by name, and hears what the game does
		public static Action<string> sceneLoader;
		public static Action<string> report;
		internal static List<GameObject> kept = new List<GameObject>();
		internal static List<GameObject> destroying = new List<GameObject>();
		internal static List<Call> invokes = new List<Call>();
		internal static string levelToLoad;

		internal class Call {
			public MonoBehaviour target;
			public string method;
			public float time;
			public float repeatRate;
		}

		public static void Reset() {
			objects.Clear();
			kept.Clear();
			destroying.Clear();
			invokes.Clear();
			levelToLoad = null;
			sceneLoader = null;
			report = null;
			Physics2D.touching.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.touches.Clear();
			Input.keys.Clear();
			Input.acceleration = new Vector3(0, 0, 0);
			Input.mouseButton = false;
			Application.loadedLevelName = null;
			Application.openedURLs.Clear();
			Application.quitRequested = false;
			PlayerPrefs.DeleteAll();
		}

		internal static void Tell(string line) {
			if(report != null) report(line);
		}

		// Awake goes to each behaviour once its object is active
		internal static void Wake() {
			foreach(MonoBehaviour behaviour in Behaviours()) {
				if(!behaviour.awoken && behaviour.gameObject.activeInHierarchy) {
					behaviour.awoken = true;
					behaviour.Send("Awake");
				}
			}
		}

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach(GameObject obj in objects.ToArray()) {
				foreach(Component component in obj.components.ToArray()) {
					if(component is MonoBehaviour) found.Add((MonoBehaviour)component);
				}
			}
			return found;
		}

		// One frame: Start, then FixedUpdate and physics on scaled time, Update, due invokes, destroys and a scene load
		public static void Step(float delta) {
			// FixedUpdate runs once per step on the scaled delta, not on Unity's fixed timestep,
			// which can call it several times or not at all in one frame.
			Time.deltaTime = delta * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach(MonoBehaviour behaviour in Behaviours()) {
				if(!behaviour.started && behaviour.Live) {
					behaviour.started = true;
					behaviour.Send("Start");
				}
			}
			if(Time.timeScale > 0) {
				foreach(MonoBehaviour behaviour in Behaviours()) {
					if(behaviour.started && behaviour.Live) behaviour.Send("FixedUpdate");
				}
				Physics2D.Step(Time.deltaTime);
			}
			foreach(MonoBehaviour behaviour in Behaviours()) {
				if(behaviour.started && behaviour.Live) behaviour.Send("Update");
			}
			foreach(Call call in invokes.ToArray()) {
				if(call.target.destroyed) {
					invokes.Remove(call);
				} else if(call.time <= Time.time) {
					if(call.repeatRate > 0) call.time += call.repeatRate;
					else invokes.Remove(call);
					call.target.Send(call.method);
				}
			}
			EndFrame();
		}

		static void EndFrame() {
			foreach(GameObject obj in destroying.ToArray()) {
				if(!obj.destroyed) Tell("gone: " + obj.name);
				Remove(obj);
			}
			destroying.Clear();
			if(levelToLoad == null) return;
			string level = levelToLoad;
			levelToLoad = null;
			foreach(GameObject obj in objects.ToArray()) {
				GameObject root = obj;
				while(root.transform.parent != null) root = root.transform.parent.gameObject;
				if(!kept.Contains(root)) Remove(obj);
			}
			Application.loadedLevelName = level;
			Tell("scene: " + level);
			if(sceneLoader != null) sceneLoader(level);
		}

		static void Remove(GameObject gameObject) {
			gameObject.destroyed = true;
			objects.Remove(gameObject);
			foreach(Component part in gameObject.components) part.destroyed = true;
			foreach(GameObject child in objects.ToArray()) {
				if(child.transform.parent == gameObject.transform) Remove(child);
			}
		}

		// The host sends it when the game goes to the background or comes back
		public static void SendApplicationPause(bool paused) {
			foreach(MonoBehaviour behaviour in Behaviours()) {
				if(behaviour.Live) behaviour.Send("OnApplicationPause", paused);
			}
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Application {
		public static string loadedLevelName;
		public static List<string> openedURLs = new List<string>();
		public static bool quitRequested;

		// The level loads at the end of the frame
		public static void LoadLevel(string name) {
			Engine.levelToLoad = name;
		}

		public static void OpenURL(string url) {
			openedURLs.Add(url);
			Engine.Tell("url: " + url);
		}

		public static void Quit() {
			quitRequested = true;
			Engine.Tell("quit");
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory and are lost when the process ends or Reset runs, unlike
		/// Unity, which keeps them on the device.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static int GetInt(string key) {
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class Resources {
		// The game's prefabs are missing art: a blank placeholder named after the path's last part
		public static Object Load(string path) {
			// A path with no asset still gives a placeholder here, unlike Unity, which returns
			// null.
			return new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
		}
	}

	public enum TouchPhase { Began, Stationary, Ended }

	/// <summary>
	/// Only these four keys exist, unlike Unity's full KeyCode list, so the example's key command
	/// accepts only A, D and Escape.
	/// </summary>
	public enum KeyCode { None, A, D, Escape }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// Set by the host: touches, keys held, tilt and the mouse
	public static class Input {
		public static List<Touch> touches = new List<Touch>();
		public static HashSet<string> keys = new HashSet<string>();
		public static Vector3 acceleration;
		public static bool mouseButton;
		public static Vector3 mousePosition;

		public static int touchCount {
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetKey(KeyCode key) {
			return GetKey(key.ToString());
		}

		public static bool GetKey(string name) {
			return keys.Contains(name.ToLowerInvariant());
		}

		/// <summary>
		/// This is true on every frame the button is held, unlike Unity, which reports only the
		/// frame of the press.
		/// </summary>
		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseButton;
		}
	}

	public static class Screen {
		public static int width = 480;
		public static int height = 800;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		// The upper bound is left out
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}
}

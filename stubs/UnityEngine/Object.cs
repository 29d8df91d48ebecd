// Stands in for the Unity engine: objects, components and the behaviours that scripts derive from.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		// Copies a blank placeholder game object into the scene
		public static Object Instantiate(Object original) {
			// Only a GameObject is accepted, and only its name, tag and position are copied,
			// unlike Unity, which clones every component and child.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = source.transform.position;
			Engine.Tell("placed: " + copy.name);
			return copy;
		}

		// Takes effect at the end of the frame; the scripts destroy game objects
		public static void Destroy(Object obj) {
			// A component passed here fails the cast and throws, unlike Unity, which destroys just
			// that component.
			Engine.destroying.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			Engine.kept.Add((GameObject)target);
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) : this(name, true) {
		}

		// Resources' placeholders stay outside the scene
		internal GameObject(string name, bool inScene) {
			this.name = name;
			transform = AddComponent<Transform>();
			if(inScene) Engine.objects.Add(this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			if(value != active) Engine.Tell((value ? "shown: " : "hidden: ") + name);
			active = value;
			Engine.Wake();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Wake();
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component component in components) {
				if(component is T) return (T)component;
			}
			return null;
		}

		public Rigidbody2D rigidbody2D {
			get { return GetComponent<Rigidbody2D>(); }
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			foreach(GameObject obj in Engine.objects) {
				if(obj.tag == tag && obj.activeInHierarchy) return obj;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public Rigidbody2D rigidbody2D {
			get { return GetComponent<Rigidbody2D>(); }
		}

		public Collider2D collider2D {
			get { return GetComponent<Collider2D>(); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;

		internal bool Live {
			get { return enabled && gameObject.activeInHierarchy && !destroyed; }
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Call { target = this, method = methodName, time = Time.time + time, repeatRate = repeatRate });
		}

		public static void print(object message) {
			Debug.Log(message);
		}

		// Unity calls its messages by name, private ones included; an error is logged and the frame goes on
		internal void Send(string message, params object[] args) {
			// Only the messages the engine sends are looked up: Awake, Start, FixedUpdate, Update,
			// OnApplicationPause, OnTriggerEnter2D and invoked names.
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method == null) return;
			try {
				method.Invoke(this, args);
			} catch(TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// The world position stays when the parent changes
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Translate(Vector3 translation) {
			position = position + translation;
		}

		public void Translate(float x, float y, float z) {
			Translate(new Vector3(x, y, z));
		}
	}
}

// Stands in for the Unity engine: cameras, sound, animators, texts and sprites, keeping what was played and set.
using System.Collections.Generic;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public float aspect {
			get { return (float)Screen.width / Screen.height; }
		}

		public static Camera main {
			get {
				foreach(GameObject obj in Engine.objects) {
					Camera camera = obj.GetComponent<Camera>();
					if(camera != null && camera.enabled && obj.tag == "MainCamera" && obj.activeInHierarchy) return camera;
				}
				return null;
			}
		}

		// Orthographic: the screen's height spans twice orthographicSize
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float scale = orthographicSize * 2 / Screen.height;
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x - Screen.width / 2f) * scale, centre.y + (position.y - Screen.height / 2f) * scale, centre.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			float scale = Screen.height / (orthographicSize * 2);
			Vector3 centre = transform.position;
			return new Vector3(Screen.width / 2f + (position.x - centre.x) * scale, Screen.height / 2f + (position.y - centre.y) * scale, position.z - centre.z);
		}
	}

	public class AudioClip : Object {
		public string name;

		public AudioClip(string name) {
			this.name = name;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public List<AudioClip> played = new List<AudioClip>();

		/// <summary>
		/// The clip is recorded and reported, not played; volume appears in the report but changes
		/// nothing.
		/// </summary>
		public void PlayOneShot(AudioClip clip) {
			played.Add(clip);
			Engine.Tell("sound: " + (clip == null ? "none" : clip.name) + " on " + gameObject.name + ", volume " + volume);
		}

		public void Play() {
			PlayOneShot(clip);
		}
	}

	public class Animator : Behaviour {
		public List<string> triggers = new List<string>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetTrigger(string name) {
			triggers.Add(name);
			Engine.Tell("animator: " + gameObject.name + " " + name);
		}

		public void SetBool(string name, bool value) {
			bools[name] = value;
			Engine.Tell("animator: " + gameObject.name + " " + name + " = " + value);
		}

		public bool GetBool(string name) {
			bool value;
			bools.TryGetValue(name, out value);
			return value;
		}
	}

	public class GUIText : Behaviour {
		public string text;
		public int fontSize;
	}

	public class SpriteRenderer : Component {
		public Color color = new Color(1, 1, 1, 1);
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}

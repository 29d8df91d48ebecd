// Plays Unity's part for the example and the tests: frames at a fixed step, touches, keys and tilt.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Host {
	public const float Frame = 1f / 60;

	// Registers the scenes and loads the first one
	public static void Start(string scene) {
		Scenes.Register();
		Application.LoadLevel(scene);
		Engine.Step(Frame);
	}

	public static void Wait(float seconds) {
		int frames = (int)Math.Round(seconds / Frame);
		for(int i = 0; i < frames && !Application.quitRequested; i++) Engine.Step(Frame);
	}

	// The active object of that name, else an inactive one
	public static GameObject Find(string name) {
		GameObject found = null;
		foreach(GameObject obj in Engine.objects) {
			if(obj.name == name && (found == null || obj.activeInHierarchy && !found.activeInHierarchy)) found = obj;
		}
		return found;
	}

	// The object's screen point, through the camera that sees it
	public static Vector3 ScreenPoint(GameObject target) {
		Vector3 position = target.transform.position;
		Camera seeing = Camera.main;
		foreach(GameObject obj in Engine.objects) {
			Camera camera = obj.GetComponent<Camera>();
			if(camera == null || !obj.activeInHierarchy) continue;
			Vector3 point = camera.WorldToScreenPoint(position);
			if(point.x >= 0 && point.x <= Screen.width && point.y >= 0 && point.y <= Screen.height) seeing = camera;
		}
		return seeing.WorldToScreenPoint(position);
	}

	public static void Tap(GameObject target) {
		Tap(ScreenPoint(target));
	}

	// Begins on one frame and ends on the next
	public static void Tap(Vector2 point) {
		Touch(point, TouchPhase.Began);
		Touch(point, TouchPhase.Ended);
	}

	public static void Touch(Vector2 point, TouchPhase phase) {
		Input.touches.Add(new Touch { position = point, phase = phase });
		Engine.Step(Frame);
		Input.touches.Clear();
	}

	// Held for one frame
	public static void Key(string key) {
		Input.keys.Add(key.ToLowerInvariant());
		Engine.Step(Frame);
		Input.keys.Clear();
	}

	// The screen, as text: each active object, where it is, what its text says and how loud its sound is
	public static List<string> Look() {
		List<string> lines = new List<string>();
		foreach(GameObject obj in Engine.objects) {
			if(!obj.activeInHierarchy) continue;
			Vector3 position = obj.transform.position;
			string line = string.Format("{0} ({1:0.##}, {2:0.##})", obj.name, position.x, position.y);
			GUIText text = obj.GetComponent<GUIText>();
			if(text != null && text.enabled && text.text != null) line += " \"" + text.text + "\"";
			SpriteRenderer sprite = obj.GetComponent<SpriteRenderer>();
			if(sprite != null) line += string.Format(" alpha {0:0.##}", sprite.color.a);
			TapToJump player = obj.GetComponent<TapToJump>();
			if(player != null) line += " distance " + player.distance;
			AudioSource source = obj.GetComponent<AudioSource>();
			if(source != null) line += string.Format(" volume {0:0.##}", source.volume);
			lines.Add(line);
		}
		return lines;
	}
}

using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is one global state: tests run one at a time, each from a clean engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest {
	/// <summary>
	/// xUnit makes a new instance per test, so each test starts from a reset engine.
	/// </summary>
	protected SceneTest() {
		Engine.Reset();
	}

	protected static T Get<T>(string name) where T : Component {
		return Host.Find(name).GetComponent<T>();
	}

	protected static void Tap(string name) {
		Host.Tap(Host.Find(name));
	}

	protected static void Press(string name) {
		Host.Touch(Host.ScreenPoint(Host.Find(name)), TouchPhase.Began);
	}

	/// <summary>
	/// Only the Ended phase is aimed at the button, so a touch begun elsewhere still clicks.
	/// </summary>
	protected static void Release(string name) {
		Host.Touch(Host.ScreenPoint(Host.Find(name)), TouchPhase.Ended);
	}

	/// <summary>
	/// Clip names, in the order played.
	/// </summary>
	protected static List<string> Played(string name) {
		return Get<AudioSource>(name).played.ConvertAll(clip => clip.name);
	}

	protected static void Step() {
		Engine.Step(Host.Frame);
	}

	// A level object, as a level design prefab would hold it
	protected static GameObject Place(string name, Vector3 position) {
		GameObject placed = new GameObject(name);
		placed.transform.position = position;
		placed.AddComponent<BoxCollider2D>();
		return placed;
	}

	// The game scene's player, falling, before the start boost
	protected static TapToJump FallingPlayer() {
		Host.Start(Scenes.Game);
		Host.Wait(0.1f);
		TapToJump player = Get<TapToJump>("Player");
		// The player is kinematic until the boost. Freeing it with a fall of 5 lets contact tests
		// run before the boost.
		player.rigidbody2D.isKinematic = false;
		player.rigidbody2D.velocity = new Vector2(0, -5);
		return player;
	}
}

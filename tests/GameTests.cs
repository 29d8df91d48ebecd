/*
 * Runs the game scene frame by frame and checks its timeline and controls: the countdown and start
 * boost, tilt and key steering with screen wrap, distance and score labels, level chunks spawned
 * by height, edge anchoring and pausing. Host.Wait takes seconds and turns them into 1/60 s
 * frames, so each check sits between two events rather than on one.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest {
	[Fact]
	public void GameStart_CountdownThenBoost() {
		Host.Start(Scenes.Game);
		// At half a second no countdown word is up yet; each later second shows the next word.
		Host.Wait(0.5f);
		Assert.False(Host.Find("Ready").activeSelf);
		string[] countdown = { "Ready", "For", "Fun" };
		for(int i = 0; i < 3; i++) {
			Host.Wait(1);
			Assert.True(Host.Find(countdown[i]).activeSelf);
		}
		Host.Wait(0.6f);
		// By 4.1 s Ready is gone (Find gives null), Go shows and the player still waits at y -3; a
		// tenth of a second later the boost sets an upward speed of 15.
		Assert.Null(Host.Find("Ready"));
		Assert.True(Host.Find("Go").activeSelf);
		Assert.Equal(-3f, Host.Find("Player").transform.position.y);
		Host.Wait(0.1f);
		Rigidbody2D body = Host.Find("Player").rigidbody2D;
		Assert.Equal(15f, body.velocity.y);
		Assert.Equal(new[] { "StartBoost" }, Played("Main Camera"));
		Host.Wait(1);
		Assert.Null(Host.Find("Go"));
		Assert.True(Host.Find("Main Camera").transform.position.y > 5);
	}

	[Fact]
	public void SteeringAndDistance_TiltKeysWrapAndCounts() {
		Host.Start(Scenes.Game);
		// Tilt is set from the start, but the player's x stays 0 through the first second.
		Input.acceleration = new Vector3(1, 0, 0);
		Host.Wait(1);
		Transform player = Host.Find("Player").transform;
		Assert.Equal(0f, player.position.x);
		player.position = new Vector3(0, 12.7f, 0);
		Host.Wait(1);
		Assert.Equal(12, player.GetComponent<TapToJump>().distance);
		Host.Wait(2.2f);
		float x = player.position.x;
		Step();
		// With full tilt each frame adds 0.2 to x. Keys a and d then move the player 5 units per
		// second each way, so one frame of each cancels out.
		Assert.Equal(x + 0.2f, player.position.x, 3);
		Input.acceleration = new Vector3(0, 0, 0);
		x = player.position.x;
		Host.Key("a");
		Assert.Equal(x - 5 * Host.Frame, player.position.x, 3);
		Host.Key("d");
		Assert.Equal(x, player.position.x, 3);
		player.position = new Vector3(-4, player.position.y, 0);
		Step();
		// Crossing either side wraps the player to the other side within one frame.
		Assert.Equal(3.6f, player.position.x, 3);
		player.position = new Vector3(3.9f, player.position.y, 0);
		Step();
		Assert.Equal(-3.8f, player.position.x, 3);
		TapToJump jump = player.GetComponent<TapToJump>();
		jump.coinScore = 3;
		jump.starScore = 2;
		Step();
		Assert.Equal("3", Get<GUIText>("CoinScore").text);
		Assert.Equal("2", Get<GUIText>("StarScore").text);
	}

	// Chunks every 10 m, each drawn from its height's band
	[Fact]
	public void LevelGeneration_HeightBands() {
		Host.Start(Scenes.Game);
		Host.Find("Player").transform.position = new Vector3(0, 1000, 0);
		// With the player lifted to 1000, 1.2 s is enough to spawn more than fifty chunks. Clones
		// are expected in spawn order at 0, 10, 20 m and so on, so a chunk at 190 must be design
		// 2–19 and one at 200 must be design 51–69.
		Host.Wait(1.2f);
		int chunks = 0;
		foreach(GameObject chunk in Engine.objects) {
			Match match = Regex.Match(chunk.name, @"^LevelDesign(\d+)\(Clone\)$");
			if(!match.Success) continue;
			int design = int.Parse(match.Groups[1].Value);
			float y = chunk.transform.position.y;
			Assert.Equal(chunks++ * 10, y);
			if(y < 20) Assert.Equal(1, design);
			else if(y < 200) Assert.InRange(design, 2, 19);
			else if(y < 450) Assert.InRange(design, 51, 69);
			else Assert.True(design >= 65 && design <= 69 || design >= 101 && design <= 108, chunk.name);
		}
		Assert.True(chunks > 50);
	}

	[Fact]
	public void ScreenRelativePosition_EachEdge() {
		Host.Start(Scenes.Game);
		ScreenRelativePosition.ScreenEdge[] edges = { ScreenRelativePosition.ScreenEdge.LEFT, ScreenRelativePosition.ScreenEdge.RIGHT, ScreenRelativePosition.ScreenEdge.TOP, ScreenRelativePosition.ScreenEdge.BOTTOM };
		Vector3[] expected = { new Vector3(-2.5f, 0.5f, 0), new Vector3(3.5f, 0.5f, 0), new Vector3(0.5f, 5.5f, 0), new Vector3(0.5f, -4.5f, 0) };
		for(int i = 0; i < edges.Length; i++) {
			ScreenRelativePosition place = new GameObject("Edge").AddComponent<ScreenRelativePosition>();
			place.screenEdge = edges[i];
			place.xOffset = 0.5f;
			place.yOffset = 0.5f;
			Step();
			Assert.Equal(expected[i].x, place.transform.position.x, 3);
			Assert.Equal(expected[i].y, place.transform.position.y, 3);
		}
		Assert.Equal(4.4f, Host.Find("CoinScore").transform.position.y, 3);
	}

	[Fact]
	public void Pause_ButtonEscapeOrBackgroundStopsTimeAndHomeLeaves() {
		Host.Start(Scenes.Game);
		Tap("PauseButton");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Host.Find("PauseUI").activeSelf);
		// Waiting two seconds while paused leaves the countdown where it was.
		Host.Wait(2);
		Assert.False(Host.Find("Ready").activeSelf);
		Tap("PlayButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Host.Find("PauseUI").activeSelf);
		Host.Key("Escape");
		Assert.True(Get<PauseScript>("Pause").gamePaused);
		Tap("PlayButton");
		Engine.SendApplicationPause(true);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Host.Find("PauseUI").activeSelf);
		Tap("HomeButton");
		Assert.Equal("StartScreen", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Pause_HomeDoesNothingUnlessPaused() {
		Host.Start(Scenes.Game);
		Step();
		Host.Find("PauseUI").SetActive(true);
		Tap("HomeButton");
		Assert.Equal(Scenes.Game, Application.loadedLevelName);
	}
}

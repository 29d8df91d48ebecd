/*
 * Drives the game-over scene from preset PlayerPrefs and checks its labels, voice clip, buttons
 * and the Rate It prompt. Each test loads the scene through GameOver, which runs one extra frame
 * so the scene's start-up work has settled before anything is read. Prompts are then answered by
 * touches, and the stored preferences are checked.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : SceneTest {
	static void GameOver() {
		Host.Start("GameOverScene");
		Step();
	}

	[Fact]
	public void GameOver_ScoreVoiceAndButtons() {
		PlayerPrefs.SetInt("CoinScore", 3);
		PlayerPrefs.SetInt("StarScore", 2);
		PlayerPrefs.SetInt("Distance", 40);
		GameOver();
		Assert.Equal("54", Get<GUIText>("Score").text);
		Assert.Equal("40", Get<GUIText>("Distance").text);
		Assert.Equal("3", Get<GUIText>("Coins").text);
		Assert.Equal(48, Get<GUIText>("Score").fontSize);
		// The first clip on the camera is one of two voice lines, so either one is accepted.
		Assert.Contains(Played("Main Camera")[0], new[] { "WellDone", "PlayAgain" });
		// Pressing plays the click and shrinks the button to 0.9; the scene changes only on
		// release.
		Press("Replay");
		Assert.Equal("ButtonClick", Played("Main Camera")[1]);
		Assert.Equal(0.9f, Get<Transform>("Replay").localScale.x);
		Release("Replay");
		Assert.Equal(Scenes.Game, Application.loadedLevelName);
		GameOver();
		Host.Key("Escape");
		Assert.Equal("StartScreen", Application.loadedLevelName);
	}

	[Fact]
	public void RateIt_EverySeventhGameAndRemindMeLater() {
		GameOver();
		Assert.Equal(2, PlayerPrefs.GetInt("noOfTimesPlayed"));
		Assert.False(Host.Find("RateIt").activeSelf);
		// The preset values 6, 13 and 20 each lie one below a multiple of seven. From a clean
		// engine, the counter reads 2 after one game-over.
		PlayerPrefs.SetInt("noOfTimesPlayed", 6);
		GameOver();
		Assert.True(Host.Find("RateIt").activeSelf);
		Assert.False(Get<GUIText>("Score").enabled);
		Assert.False(Get<GUIText>("Distance").enabled);
		// A touch that begins off the button and is released on it
		Host.Touch(new Vector2(0, 0), TouchPhase.Began);
		Release("RemindMeLater");
		Assert.False(Host.Find("RateIt").activeSelf);
		Assert.True(Get<GUIText>("Score").enabled);
		Assert.True(Get<GUIText>("Distance").enabled);
	}

	[Fact]
	public void RateIt_NoThanksStopsItForGood() {
		PlayerPrefs.SetInt("noOfTimesPlayed", 13);
		GameOver();
		Tap("NoThanks");
		Assert.Equal(1, PlayerPrefs.GetInt("mustNotShowRateIt"));
		Assert.False(Host.Find("RateIt").activeSelf);
		PlayerPrefs.SetInt("noOfTimesPlayed", 20);
		GameOver();
		Assert.False(Host.Find("RateIt").activeSelf);
	}

	[Fact]
	public void RateIt_RateNowOpensTheStore() {
		PlayerPrefs.SetInt("noOfTimesPlayed", 6);
		GameOver();
		// A touch that begins off the button and is released on it
		Host.Touch(new Vector2(0, 0), TouchPhase.Began);
		Release("RateNow");
		Assert.Equal(1, PlayerPrefs.GetInt("alreadyRated"));
		Assert.Equal(new[] { "itms-apps://itunes.apple.com/app/idYOUR_APP_ID" }, Application.openedURLs);
		Assert.False(Host.Find("RateIt").activeSelf);
	}
}

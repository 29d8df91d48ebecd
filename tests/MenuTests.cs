/*
 * Checks the menu scenes: the splash fade, the start screen buttons, the options side bar with its
 * music and sound toggles, the link pages and the menu music. Buttons act on release after a press
 * that shrinks them, and clicks play through the Options object's AudioSource. Toggles store their
 * state in PlayerPrefs, so it holds across scene loads.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void SplashScreen_FadesThenLoadsStartScreen() {
		Host.Start("SplashScreen");
		Host.Wait(0.9f);
		// The splash stays fully opaque for at least 0.9 s, is fading by 1.4 s, and hands over to
		// the start screen between 2.9 and 3.1 s.
		Assert.Equal(1f, Get<SpriteRenderer>("Splash").color.a);
		Host.Wait(0.5f);
		Assert.True(Get<SpriteRenderer>("Splash").color.a < 1);
		Host.Wait(1.5f);
		Assert.Equal("SplashScreen", Application.loadedLevelName);
		Host.Wait(0.2f);
		Assert.Equal("StartScreen", Application.loadedLevelName);
	}

	[Fact]
	public void StartScreenButtons_PressThenLoad() {
		Host.Start("StartScreen");
		Press("Play");
		Assert.Equal(new[] { "ButtonClick" }, Played("Options"));
		// Play shrinks to 0.75 when pressed, and the game scene loads only on release.
		Assert.Equal(0.75f, Get<Transform>("Play").localScale.x);
		Release("Play");
		Assert.Equal(Scenes.Game, Application.loadedLevelName);
	}

	[Fact]
	public void OptionsSideBar_OpensClosesAndEscapeQuits() {
		Host.Start("StartScreen");
		Step();
		Assert.False(Host.Find("SideBar").activeSelf);
		Tap("Options");
		Assert.True(Host.Find("SideBar").activeSelf);
		Assert.Equal(new[] { "ButtonClick" }, Played("Options"));
		Tap("Close");
		Assert.False(Host.Find("SideBar").activeSelf);
		Assert.False(Application.quitRequested);
		Host.Key("Escape");
		Assert.True(Application.quitRequested);
	}

	// Each tap flips the setting, the volume and the toggle's bools; the setting holds on the next start screen
	void Toggles(string toggle, string key, string source, float on, string onBool, string offBool) {
		Host.Start("StartScreen");
		Tap("Options");
		Step();
		// From a clean engine, each setting starts at 1, which is on.
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.Equal(on, Get<AudioSource>(source).volume);
		Assert.True(Get<Animator>(toggle).GetBool(onBool));
		Tap(toggle);
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.Equal(0f, Get<AudioSource>(source).volume);
		Assert.True(Get<Animator>(toggle).GetBool(offBool));
		Assert.False(Get<Animator>(toggle).GetBool(onBool));
		// Reloading the start screen shows that the stored 0 is read back into both the volume and
		// the toggle.
		Application.LoadLevel("StartScreen");
		Step();
		Tap("Options");
		Step();
		Assert.Equal(0f, Get<AudioSource>(source).volume);
		Assert.True(Get<Animator>(toggle).GetBool(offBool));
		Tap(toggle);
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.Equal(on, Get<AudioSource>(source).volume);
		Assert.True(Get<Animator>(toggle).GetBool(onBool));
	}

	[Fact]
	public void MusicOnOff() {
		Toggles("Music", "music", "Main Camera", 0.7f, "SoundOn", "SoundOff");
	}

	[Fact]
	public void SoundEffectsOnOff() {
		Toggles("SFX", "sfx", "Options", 1f, "musicOn", "musicOff");
	}

	[Fact]
	public void Links_OpenTheirUrlsAndEscapeGoesBack() {
		Host.Start("StartScreen");
		Tap("Options");
		Tap("Facebook");
		Tap("Twitter");
		Tap("Youtube");
		Assert.Equal(new[] { "https://www.facebook.com/ExampleStudio", "https://twitter.com/ExampleStudio", "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID" }, Application.openedURLs);
		foreach(string page in new[] { "ContactUs", "MoreApps" }) {
			Application.openedURLs.Clear();
			Tap(page);
			Assert.Equal(page, Application.loadedLevelName);
			Tap(page == "ContactUs" ? "Mail" : "App1");
			// Each page opens exactly one URL of its kind, and Escape returns to the start screen,
			// after which the side bar is opened again for the next page.
			Assert.StartsWith(page == "ContactUs" ? "mailto:" : "https://www.example.com/apps/", Assert.Single(Application.openedURLs));
			Host.Key("Escape");
			Assert.Equal("StartScreen", Application.loadedLevelName);
			Tap("Options");
		}
	}

	[Fact]
	public void PagesClose_BackToStartScreen() {
		Host.Start("StartScreen");
		foreach(string page in new[] { "Credits", "MoreApps" }) {
			Tap("Options");
			Tap(page);
			Assert.Equal(page, Application.loadedLevelName);
			Tap("Close");
			Assert.Equal("StartScreen", Application.loadedLevelName);
		}
	}

	[Fact]
	public void MenuMusic_StartsAfterDurationAndOutlivesLoad() {
		Host.Start("StartScreen");
		Host.Wait(0.4f);
		// Menu music starts between 0.4 and 0.6 s. The same object then survives loading Credits,
		// while the start screen's Options object goes away.
		Assert.Empty(Played("MenuMusic"));
		Host.Wait(0.2f);
		Assert.Equal(new[] { "MenuMusic" }, Played("MenuMusic"));
		GameObject music = Host.Find("MenuMusic");
		Application.LoadLevel("Credits");
		Step();
		Assert.Same(music, Host.Find("MenuMusic"));
		Assert.Null(Host.Find("Options"));
	}
}

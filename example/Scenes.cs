// The example's scenes: builds each scene the game loads by name from the game's own scripts, as the
// scene files would hold them. Level designs stay blank placeholders (missing art).
using UnityEngine;

public static class Scenes {
	public const string Game = "GameScene";

	/// <summary>
	/// Application.LoadLevel ends in Engine's end of frame, which removes the old scene and then
	/// calls Build with the level's name.
	/// </summary>
	public static void Register() {
		Engine.sceneLoader = Build;
	}

	public static void Build(string scene) {
		switch(scene) {
		case "SplashScreen": SplashScreen(); break;
		case "StartScreen": StartScreen(); break;
		case "Credits": Credits(); break;
		case "MoreApps": MoreApps(); break;
		case "ContactUs": ContactUsPage(); break;
		case Game: GameScene(); break;
		case "GameOverScene": GameOverScene(); break;
		// An unknown name is only logged; the old scene is already removed by then, so only
		// objects kept by DontDestroyOnLoad remain.
		default: Debug.Log("Level '" + scene + "' is not in the build"); break;
		}
	}

	/// <summary>
	/// x and y are world coordinates and z is always 0, because the parent is attached first and
	/// the position setter then stores the offset from the parent.
	/// </summary>
	static GameObject Make(string name, float x, float y, GameObject parent = null) {
		GameObject made = new GameObject(name);
		if(parent != null) made.transform.parent = parent.transform;
		made.transform.position = new Vector3(x, y, 0);
		return made;
	}

	static GameObject Button(string name, float x, float y, GameObject parent = null) {
		GameObject button = Make(name, x, y, parent);
		// The box is centred on the object, so it covers x ± 0.8 and y ± 0.4 around the button's
		// position.
		button.AddComponent<BoxCollider2D>().size = new Vector2(1.6f, 0.8f);
		return button;
	}

	static GUIText Text(string name, float x, float y, GameObject parent = null) {
		return Make(name, x, y, parent).AddComponent<GUIText>();
	}

	/// <summary>
	/// The array keeps the order of the names, so a clip's index is its place in the argument list.
	/// </summary>
	static AudioClip[] Clips(params string[] names) {
		AudioClip[] clips = new AudioClip[names.Length];
		for(int i = 0; i < names.Length; i++) clips[i] = new AudioClip(names[i]);
		return clips;
	}

	/// <summary>
	/// The MainCamera tag is what lets Camera.main find this camera. With the default
	/// orthographicSize of 5, the 800-pixel screen spans 10 world units, 80 pixels each, so x runs
	/// from -3 to 3. For example, Options at (2.2, 4.3) lands at screen (416, 744).
	/// </summary>
	static GameObject MainCamera() {
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		return camera;
	}

	static void SplashScreen() {
		MainCamera();
		GameObject splash = Make("Splash", 0, 0);
		splash.AddComponent<SpriteRenderer>();
		SplashScreen fade = splash.AddComponent<SplashScreen>();
		fade.fadeSpeed = 1.5f;
		fade.StartFadeAfter = 1;
		fade.startGameAfter = 3;
	}

	static void StartScreen() {
		GameObject camera = MainCamera();
		camera.AddComponent<AudioSource>().clip = new AudioClip("MenuTheme");
		camera.AddComponent<SoundAdjustment>();
		GameObject music = Make("MenuMusic", 0, 0);
		music.AddComponent<AudioSource>().clip = new AudioClip("MenuMusic");
		music.AddComponent<MainMenuSoundScript>();
		music.AddComponent<BGMusicStart>().duration = 0.5f;

		// The options button opens the side bar
		GameObject bar = Make("SideBar", -2, 0);
		// The Options button's MainMenuOptions is shared: Play, Close, the toggles, the social
		// buttons and the page buttons below all receive this same instance as their menu.
		GameObject options = Button("Options", 2.2f, 4.3f);
		options.AddComponent<AudioSource>();
		SFXAdjustmentScript sfxAdjustment = options.AddComponent<SFXAdjustmentScript>();
		// AddComponent sends Awake at once to a behaviour on an active object, before the fields
		// below are assigned. Those fields are first seen set in Start, which runs on the next
		// step.
		MainMenuOptions menu = options.AddComponent<MainMenuOptions>();
		menu.optionsMenu = bar;
		menu.audioClipArray = Clips("ButtonClick");
		// Play sits on the main screen, not in the side bar, and loads GameScene through its
		// LevelName.
		TouchScript play = Button("Play", 0.8f, 0).AddComponent<TouchScript>();
		play.LevelName = Game;
		play.mainMenuOptions = menu;

		// The side bar's buttons are children of bar. Hiding bar makes them inactive in the
		// hierarchy, so their colliders are no longer live and cannot be hit.
		CloseButtonScript close = Button("Close", -2, 4.2f, bar).AddComponent<CloseButtonScript>();
		close.optionsMenu = bar;
		close.mainMenuOptions = menu;
		GameObject musicToggle = Button("Music", -2, 3.2f, bar);
		musicToggle.AddComponent<Animator>();
		musicToggle.AddComponent<SoundControllerScript>().mainMenuOptionsScript = menu;
		GameObject sfxToggle = Button("SFX", -2, 2.2f, bar);
		sfxToggle.AddComponent<Animator>();
		SFXControllerScript sfx = sfxToggle.AddComponent<SFXControllerScript>();
		sfx.mainMenuOptionsScript = menu;
		sfx.adjustSFXScript = sfxAdjustment;
		FBUrl facebook = Button("Facebook", -2, 1.2f, bar).AddComponent<FBUrl>();
		facebook.mainMenuOptions = menu;
		facebook.originalScale = new Vector3(1, 1, 1);
		facebook.onButtonPressScale = new Vector3(0.9f, 0.9f, 1);
		TwitterURL twitter = Button("Twitter", -2, 0.2f, bar).AddComponent<TwitterURL>();
		twitter.mainMenuOptions = menu;
		// Vector3 is a struct, so Twitter and Youtube get copies of the same values, not a link to
		// Facebook's fields.
		twitter.originalScale = facebook.originalScale;
		twitter.onButtonPressScale = facebook.onButtonPressScale;
		YoutubeURL youtube = Button("Youtube", -2, -0.8f, bar).AddComponent<YoutubeURL>();
		youtube.mainMenuOptions = menu;
		youtube.originalScale = facebook.originalScale;
		youtube.onButtonPressScale = facebook.onButtonPressScale;
		// Page names double as scene names that Build knows. "ContactUs" is built by
		// ContactUsPage. The buttons stack at y -1.8, -2.8 and -3.8.
		string[] pages = { "Credits", "MoreApps", "ContactUs" };
		for(int i = 0; i < pages.Length; i++) {
			TouchScript page = Button(pages[i], -2, -1.8f - i, bar).AddComponent<TouchScript>();
			page.LevelName = pages[i];
			page.mainMenuOptions = menu;
		}
	}

	static void Credits() {
		MainCamera();
		Text("CreditsText", 0, 1).text = "Credits";
		GameObject close = Button("Close", 2.2f, 4.3f);
		close.AddComponent<AudioSource>();
		// The Close button carries its own AudioSource, next to the script that is given the click
		// clip.
		close.AddComponent<CloseCreditsPage>().buttonSound = new AudioClip("ButtonClick");
	}

	static void MoreApps() {
		MainCamera();
		Button("App1", 0, 1).AddComponent<GeneralisedURLOpener>().URL = "https://www.example.com/apps/1";
		Button("App2", 0, -1).AddComponent<GeneralisedURLOpener>().URL = "https://www.example.com/apps/2";
		// This Close button has no AudioSource, unlike the one on the Credits page.
		Button("Close", 2.2f, 4.3f).AddComponent<MoreAppsClose>();
	}

	static void ContactUsPage() {
		MainCamera();
		// The mail button sits alone at the centre, with the same pressed-scale pair the other
		// link buttons use.
		ContactUs mail = Button("Mail", 0, 0).AddComponent<ContactUs>();
		mail.URL = "mailto:contact@example.com";
		mail.originalScale = new Vector3(1, 1, 1);
		mail.onButtonPressScale = new Vector3(0.9f, 0.9f, 1);
	}

	static void GameScene() {
		GameObject camera = MainCamera();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<SFXAdjustmentScript>();
		// The 26 slots are filled as follows: indices 0–10 hold the eleven effects; 11–24 hold
		// CharacterVoice1 to CharacterVoice14, since i = 1 goes to 11 and i = 14 to 24; 25 holds
		// StartBoost.
		string[] clips = new string[26];
		string[] effects = { "Chicken", "Gem1", "Gem2", "Gem3", "Pad", "SpecialJump", "BreakPad", "Trampoline", "Trampoline2", "DeathByEnemy", "MissDeath" };
		effects.CopyTo(clips, 0);
		for(int i = 1; i <= 14; i++) clips[10 + i] = "CharacterVoice" + i;
		clips[25] = "StartBoost";
		camera.AddComponent<LevelGeneratorScript>().audioClipArray = Clips(clips);

		// The Rigidbody2D makes the player fall under Physics2D's gravity each step, and its 0.8
		// collider is what can meet other colliders.
		GameObject player = Make("Player", 0, -3);
		player.tag = "Player";
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
		player.AddComponent<Animator>();
		camera.AddComponent<MainCameraScript>().player = player;
		TapToJump jump = player.AddComponent<TapToJump>();
		jump.force = new Vector2(0, 15);
		jump.speed = 5;
		jump.accelerationFactor = 0.2f;
		// Both score texts are children of the camera, so they keep their offset from it as it
		// moves.
		jump.coinScoreGUI = Score("CoinScore", -2, camera);
		jump.starScoreGUI = Score("StarScore", 2, camera);

		// The countdown shows over the camera
		GetSetGo countdown = Make("GetSetGo", 0, 0).AddComponent<GetSetGo>();
		// The four countdown texts are children of the camera, stacked from y 2 down to -1 under
		// it.
		countdown.Ready = Text("Ready", 0, 2, camera).gameObject;
		countdown.For = Text("For", 0, 1, camera).gameObject;
		countdown.Fun = Text("Fun", 0, 0, camera).gameObject;
		countdown.Go = Text("Go", 0, -1, camera).gameObject;
		countdown.readyForFunDuration = 1;
		countdown.interval = 1;
		countdown.GoDisplayTime = 1;

		// The pause UI is seen by its own camera, away from the game world
		PauseScript pause = Make("Pause", 0, 0).AddComponent<PauseScript>();
		// The pause button is a child of the camera at its top right, so it stays on screen as the
		// camera moves.
		pause.pauseCollider = Button("PauseButton", 2.2f, 4.4f, camera).GetComponent<Collider2D>();
		// The UI camera is untagged, so Camera.main stays the game camera. Placed at x 100, it
		// alone sees PauseUI. Host.ScreenPoint for PlayButton at (100, 1) gives x 8240 through the
		// main camera, which is off screen, but (240, 480) through this camera.
		GameObject uiCamera = new GameObject("UICamera");
		uiCamera.transform.position = new Vector3(100, 0, -10);
		pause.UICamera = uiCamera.AddComponent<Camera>();
		pause.pauseUI = Make("PauseUI", 100, 0);
		pause.playCollider = Button("PlayButton", 100, 1, pause.pauseUI).GetComponent<Collider2D>();
		pause.homeCollider = Button("HomeButton", 100, -1, pause.pauseUI).GetComponent<Collider2D>();
	}

	/// <summary>
	/// The text starts at x on the camera's line; ScreenRelativePosition is given the top edge with
	/// the same x and a -0.6 y offset.
	/// </summary>
	static GUIText Score(string name, float x, GameObject camera) {
		GUIText score = Text(name, x, 0, camera);
		ScreenRelativePosition place = score.gameObject.AddComponent<ScreenRelativePosition>();
		place.screenEdge = ScreenRelativePosition.ScreenEdge.TOP;
		place.xOffset = x;
		place.yOffset = -0.6f;
		return score;
	}

	static void GameOverScene() {
		GameObject camera = MainCamera();
		camera.AddComponent<AudioSource>();
		FinalScoreDisplay display = camera.AddComponent<FinalScoreDisplay>();
		display.scoreText = Text("Score", 0, 2.5f);
		display.distanceGUI = Text("Distance", 0, 1.5f);
		display.coinScoreGUI = Text("Coins", 0, 0.5f);
		display.audioClipArray = Clips("ButtonClick");
		// GameOverSound gets two clips, in the order WellDone, PlayAgain.
		camera.AddComponent<GameOverSound>().audioArray = Clips("WellDone", "PlayAgain");
		string[] names = { "Replay", "Home" };
		string[] levels = { Game, "StartScreen" };
		for(int i = 0; i < 2; i++) {
			// Replay sits at x -1.2 and Home at x 1.2, since -1.2 + 2.4 × 1 = 1.2, both at y -2.
			ButtonScript button = Button(names[i], -1.2f + 2.4f * i, -2).AddComponent<ButtonScript>();
			button.LevelName = levels[i];
			button.originalScale = new Vector3(1, 1, 1);
			button.onButtonPressScale = new Vector3(0.9f, 0.9f, 1);
		}

		// The rate-it prompt, shown by FinalScoreDisplay
		display.rateIt = Make("RateIt", 0, 3);
		// The three answers are children of rateIt at y 4, 3 and 2. Each is handed rateIt, the
		// same container FinalScoreDisplay holds.
		RateNow rate = Button("RateNow", 0, 4, display.rateIt).AddComponent<RateNow>();
		rate.RateItContainer = display.rateIt;
		rate.originalScale = new Vector3(1, 1, 1);
		rate.onButtonPressScale = new Vector3(0.9f, 0.9f, 1);
		RemindMeLater later = Button("RemindMeLater", 0, 3, display.rateIt).AddComponent<RemindMeLater>();
		later.RateItContainer = display.rateIt;
		later.originalScale = rate.originalScale;
		later.onButtonPressScale = rate.onButtonPressScale;
		NoThanks never = Button("NoThanks", 0, 2, display.rateIt).AddComponent<NoThanks>();
		never.RateItContainer = display.rateIt;
		never.originalScale = rate.originalScale;
		never.onButtonPressScale = rate.onButtonPressScale;
		// Hiding the container last hides all three buttons along with it; their Awake has already
		// run, while they were still active.
		display.rateIt.SetActive(false);
	}
}

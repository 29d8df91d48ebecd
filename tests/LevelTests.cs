/*
 * Places level objects on top of the game scene's falling player and steps single frames to check
 * how each reacts: platforms, moving pads, trampolines, pickups, hazards and a gravity well. Each
 * object sits at the player's own position with the BoxCollider2D from Place, so the overlap
 * happens on the very next step. The extra Animator lets a test read the triggers that an object
 * fires.
 */
using UnityEngine;
using Xunit;

// Level objects, placed as a level design prefab would hold them, beside the game scene's player
public class LevelTests : SceneTest {
	static T PlaceAtPlayer<T>(string name, TapToJump player) where T : Component, new() {
		GameObject placed = Place(name, player.transform.position);
		placed.AddComponent<Animator>();
		return placed.AddComponent<T>();
	}

	[Fact]
	public void Platforms_BounceFallingPlayer() {
		TapToJump player = FallingPlayer();
		PlaceAtPlayer<Platform>("Pad", player).velocity = 12;
		Step();
		Assert.Equal(12f, player.rigidbody2D.velocity.y);
		Assert.Contains("Pad", Played("Main Camera"));
		player.rigidbody2D.velocity = new Vector2(0, -5);
		Platform removable = PlaceAtPlayer<Platform>("Breakable", player);
		removable.velocity = 12;
		removable.removable = true;
		Step();
		Assert.Equal(12f, player.rigidbody2D.velocity.y);
		// A removable platform still bounces the player, then is destroyed, so Find gives null.
		Assert.Null(Host.Find("Breakable"));
		player.rigidbody2D.velocity = new Vector2(0, -5);
		PlaceAtPlayer<Platform>("Spring", player).velocity = 20;
		Step();
		Assert.Equal(20f, player.rigidbody2D.velocity.y);
		Assert.Equal(new[] { "SpringJump" }, Get<Animator>("Spring").triggers);
		// A platform 13 units below the player is switched off on the next frame.
		GameObject below = Place("Below", player.transform.position - new Vector3(0, 13, 0));
		below.AddComponent<Platform>();
		Step();
		Assert.False(below.activeSelf);
	}

	[Fact]
	public void Platforms_RisingOrDeadPlayerDoesNotBounce() {
		TapToJump player = FallingPlayer();
		player.rigidbody2D.velocity = new Vector2(0, 5);
		PlaceAtPlayer<Platform>("Pad", player).velocity = 12;
		Step();
		// Going up, the player passes through the pad: its speed only drops from 5 under gravity
		// instead of jumping to 12. A dead player falls through the same way.
		Assert.True(player.rigidbody2D.velocity.y < 5);
		player.dead = true;
		player.rigidbody2D.velocity = new Vector2(0, -5);
		PlaceAtPlayer<Platform>("Pad2", player).velocity = 12;
		Step();
		Assert.True(player.rigidbody2D.velocity.y < -5);
	}

	[Fact]
	public void PadMover_FlipsEveryDuration() {
		Host.Start(Scenes.Game);
		GameObject pad = Place("MovingPad", new Vector3(0, 3, 0));
		pad.AddComponent<Rigidbody2D>().isKinematic = true;
		PadMover mover = pad.AddComponent<PadMover>();
		mover.velocityX = 60;
		mover.duration = 1;
		Host.Wait(0.5f);
		// The pad already moves at -60 half a duration in, and at +60 one duration later.
		Assert.Equal(-60f, pad.rigidbody2D.velocity.x, 3);
		Host.Wait(1);
		Assert.Equal(60f, pad.rigidbody2D.velocity.x, 3);
	}

	[Fact]
	public void Trampolines_BounceFlipPressAndSound() {
		TapToJump player = FallingPlayer();
		foreach(string name in new[] { "Trampoline", "Stapler" }) {
			player.rigidbody2D.velocity = new Vector2(0, -5);
			PlaceAtPlayer<Trampoline>(name, player).velocity = 20;
			Step();
			Assert.Equal(20f, player.rigidbody2D.velocity.y);
			Assert.Equal(new[] { "Press" }, Get<Animator>(name).triggers);
		}
		// Each bounce also fires Flip on the player, and the two bounces play different trampoline
		// clips in turn.
		Assert.Equal(new[] { "Flip", "Flip" }, Get<Animator>("Player").triggers);
		Assert.Equal(new[] { "Trampoline", "Trampoline2" }, Played("Main Camera").FindAll(clip => clip.StartsWith("Trampoline")));
	}

	[Fact]
	public void Pickups_BoostCountAndGo() {
		TapToJump player = FallingPlayer();
		string[] pickups = { "Nib", "Nib2", "Pencil" };
		string[] sounds = { "Gem1", "Gem2", "Chicken" };
		for(int i = 0; i < 3; i++) {
			UpwardsPropellerScript pickup = PlaceAtPlayer<UpwardsPropellerScript>(pickups[i], player);
			pickup.velocity = 18;
			Step();
			Assert.Equal(18f, player.rigidbody2D.velocity.y);
			Assert.False(pickup.gameObject.activeSelf);
			Assert.Contains(sounds[i], Played("Main Camera"));
		}
		// The three pickups count as two coins and one star.
		Assert.Equal(2, player.coinScore);
		Assert.Equal(1, player.starScore);
	}

	[Fact]
	public void Hazards_EnemyKillsLivePlayer() {
		TapToJump player = FallingPlayer();
		player.coinScore = 2;
		player.starScore = 1;
		PlaceAtPlayer<EnemyMover>("Enemy", player);
		Step();
		Assert.True(player.dead);
		Assert.Contains("Death", Get<Animator>("Player").triggers);
		Assert.Contains("DeathByEnemy", Played("Main Camera"));
		Assert.Equal(2, PlayerPrefs.GetInt("CoinScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("StarScore"));
		// The saved distance, -3, matches the player's starting height in the game scene. The
		// game-over scene loads between 0.9 and 1.1 s after death.
		Assert.Equal(-3, PlayerPrefs.GetInt("Distance"));
		Host.Wait(0.9f);
		Assert.Equal(Scenes.Game, Application.loadedLevelName);
		Host.Wait(0.2f);
		Assert.Equal("GameOverScene", Application.loadedLevelName);
	}

	[Fact]
	public void Hazards_RotateSpinsAndSparesPowerJump() {
		TapToJump player = FallingPlayer();
		player.powerJumpModeActive = true;
		GameObject saw = PlaceAtPlayer<Rotate>("Saw", player).gameObject;
		saw.AddComponent<Rigidbody2D>().isKinematic = true;
		saw.GetComponent<Rotate>().x = 90;
		Step();
		Assert.False(player.dead);
		Assert.Equal(90f, saw.rigidbody2D.angularVelocity);
		player.powerJumpModeActive = false;
		// Moving the player off the saw for a frame and back gives a new overlap once power jump
		// mode is off. This death fires only Flip, not the Death trigger the enemy gives.
		player.transform.position = saw.transform.position + new Vector3(3, 0, 0);
		Step();
		player.transform.position = saw.transform.position;
		Step();
		Assert.True(player.dead);
		Assert.Equal(new[] { "Flip" }, Get<Animator>("Player").triggers);
	}

	[Fact]
	public void GravityWell_PullsOtherBodies() {
		Host.Start(Scenes.Game);
		Step();
		GameObject player = Host.Find("Player");
		GameObject well = Place("Well", player.transform.position + new Vector3(2, 0, 0));
		well.AddComponent<Rigidbody2D>().isKinematic = true;
		well.rigidbody2D.mass = 2;
		well.AddComponent<Gravity>();
		Step();
		// After one frame, the player, 2 units left of a mass-2 well, has gained Host.Frame of
		// rightward speed, while the kinematic well itself is not pulled.
		Assert.Equal(Host.Frame, player.rigidbody2D.velocity.x, 5);
		Assert.Equal(0f, well.rigidbody2D.velocity.x);
	}
}

/*
 * Ends the run when a Player-tagged object enters this trigger and its TapToJump is neither in
 * power jump mode nor dead. It then calls PlayDeathByEnemy, starts the Death animation, saves the
 * scores and loads GameOverScene one second later.
 */
using UnityEngine;

public class EnemyMover : MonoBehaviour {

	private LevelGeneratorScript levelGeneratorScript;

	// Use this for initialization
	void Start () {

	}


	void OnTriggerEnter2D(Collider2D other) {

		if(other.gameObject.tag == "Player") {

			TapToJump tapToJump = other.gameObject.GetComponent<TapToJump>();
			if(tapToJump.powerJumpModeActive == false && tapToJump.dead == false) {

				levelGeneratorScript = Camera.main.GetComponent<LevelGeneratorScript>();
				levelGeneratorScript.PlayDeathByEnemy();

				other.gameObject.rigidbody2D.velocity = new Vector2(0f, -1f);

				Animator animator = other.gameObject.GetComponent<Animator>();
				animator.SetTrigger("Death");

				tapToJump = other.gameObject.GetComponent<TapToJump>();
				// Marking the player dead makes later enemy contacts skip this block, so the game
				// over load is scheduled only once.
				tapToJump.dead = true;

				PlayerPrefs.SetInt("CoinScore", tapToJump.coinScore);
				PlayerPrefs.SetInt("StarScore", tapToJump.starScore);
				PlayerPrefs.SetInt("Distance", tapToJump.distance);

				Invoke("GameOverScreen", 1.0f);
			}

		}


	}

	void GameOverScreen() {

		Application.LoadLevel("GameOverScene");

	}



}

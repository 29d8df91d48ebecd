/*
 * Spins as a hazard at angular velocity x. It deactivates once the player is more than 12 units
 * above it. Touching a player who is neither power-jumping nor dead kills them: a death sound
 * plays, they flip and fall, the scores are stored, and GameOverScene loads a second later.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {

	public float x;
	private GameObject character;
	private LevelGeneratorScript levelGeneratorScript;
	// Use this for initialization
	void Start () {
		character = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		rigidbody2D.angularVelocity = x;
		float distance = character.transform.position.y - transform.position.y;
		// Example: with the player at y 20 and this object at y 7, the distance is 13, which is
		// over 12, so the object turns off.
		if (distance > 12) 
		{
			gameObject.SetActive(false);
		}
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			TapToJump tapToJump = other.gameObject.GetComponent<TapToJump>();

			if(tapToJump.powerJumpModeActive == false  && tapToJump.dead == false)
			{
				levelGeneratorScript = Camera.main.GetComponent<LevelGeneratorScript> ();
				levelGeneratorScript.PlayDeathByEnemy();
				other.gameObject.rigidbody2D.velocity = new Vector2 (0, -1);
				Animator anim = other.gameObject.GetComponent<Animator>();
				anim.SetTrigger("Flip");
				tapToJump = other.gameObject.GetComponent<TapToJump>();
				// Setting dead here means a second trigger on this or another hazard fails the
				// check above, so the death runs once.
				tapToJump.dead = true;
				PlayerPrefs.SetInt ("CoinScore", tapToJump.coinScore);
				PlayerPrefs.SetInt ("StarScore", tapToJump.starScore);
				PlayerPrefs.SetInt ("Distance", tapToJump.distance);
				Invoke ("GameOverScreen", 1.0f);
				
			}
		}
	}

	void GameOverScreen()
	{
		Application.LoadLevel ("GameOverScene");
	}
}

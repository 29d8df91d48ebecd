/*
 * A pickup that, on contact with a living player, sets the player's velocity straight up to
 * velocity. It plays a sound chosen by the object's name, adds a coin for "Nib" or "Nib2" or a
 * star for "Pencil", then deactivates. It also deactivates once the player is more than 12 units
 * above it.
 */
using UnityEngine;

public class UpwardsPropellerScript : MonoBehaviour {

	public float velocity;
	
	GameObject character;
	
	// Use this for initialization
	void Start () {
		character = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		float distance = character.transform.position.y - transform.position.y;
		if (distance > 12) {
			 gameObject.SetActive(false);
		}
	}
	
	void OnTriggerEnter2D( Collider2D other ) {
	
	if(other.gameObject.tag == "Player")
		{
		TapToJump tapToJumpScript = other.gameObject.GetComponent <TapToJump>();
		
		if(!tapToJumpScript.dead)
		{
			other.rigidbody2D.velocity = new Vector2(0,velocity);
		

		LevelGeneratorScript levelGeneratorScript = Camera.main.GetComponent <LevelGeneratorScript>();

		if(gameObject.name == "Nib")
		{
			levelGeneratorScript.playGem1Sound();
			tapToJumpScript.coinScore++;
		}
		
		if(gameObject.name == "Nib2")
		{
			levelGeneratorScript.playGem2Sound();
			tapToJumpScript.coinScore++;
		}
						
		if(gameObject.name == "Pencil")
		{
			levelGeneratorScript.PlayChickenSound();
			tapToJumpScript.starScore++;
		}
		
		// Random.Range with ints excludes the upper bound, so rand runs from 1 to 19 and the voice
		// plays on about one pickup in 19.
		int rand = Random.Range(1,20);
		
		if(rand == 5)
		levelGeneratorScript.PlayCharacterVoice();		
		
			gameObject.SetActive(false);
		}
		
		}
	}
	
}

/*
 * Bounces the player upward when it lands on this object, unless the player's TapToJump marks it
 * dead, and triggers the Flip and Press animations and a sound. An object named "Stapler" plays
 * the alternate trampoline sound. Once the player is more than 12 units above it, the object
 * deactivates itself.
 */
using UnityEngine;

public class Trampoline : MonoBehaviour {
	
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
			// Only a falling player bounces, so rising up through the trampoline does nothing.
			if(other.rigidbody2D.velocity.y < 0)
			{
				TapToJump tapToJumpScript = other.gameObject.GetComponent <TapToJump>();
				if(!tapToJumpScript.dead)
				{
				other.rigidbody2D.velocity = new Vector2(0,velocity);
				
				Animator santaAnimator = other.gameObject.GetComponent <Animator>();
				santaAnimator.SetTrigger("Flip");
				
				Animator trampolineAnimator = gameObject.GetComponent <Animator>();
				trampolineAnimator.SetTrigger("Press");
				
				
				LevelGeneratorScript levelGeneratorScript = Camera.main.GetComponent <LevelGeneratorScript>();
				if(gameObject.name == "Stapler")
				{
					levelGeneratorScript.Playtrampoline2Sound();
				}
				else
				{
					levelGeneratorScript.PlayTrampolineSound();
				}
				
				}
			}
		}
	}
}

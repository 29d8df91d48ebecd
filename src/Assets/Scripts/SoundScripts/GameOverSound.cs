/*
 * Plays one of two voice clips once, when the scene starts.
 */
using UnityEngine;

public class GameOverSound : MonoBehaviour {

	public AudioClip[] audioArray;
	private AudioClip wellDone;
	private AudioClip playAgain;
	// Use this for initialization
	void Start () {
		wellDone = audioArray [0];
		playAgain = audioArray [1];
		PlaySound ();
	}

	void PlaySound()
	{
		// Range(0,11) gives 0 to 10, so playAgain plays on one roll in eleven and wellDone
		// otherwise.
		int random = Random.Range(0,11);
		if (random == 5) {
			audio.PlayOneShot (playAgain);
		} else {
			audio.PlayOneShot (wellDone);
		}
	}
}

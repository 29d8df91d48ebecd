/*
 * Loads the StartScreen scene as soon as a single touch is over this object's 2D collider, in any
 * touch phase, checked every frame.
 */
using UnityEngine;

public class CloseCreditsPage : MonoBehaviour {
	public AudioClip buttonSound;

	void Start () {
	
	}
	
	private void PlayButtonSound(){
		audio.PlayOneShot(buttonSound);
	}
	
	void Update () {
		if (Input.touchCount == 1) { 
            Vector3 tapPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 tapPoint2D = new Vector2(tapPoint.x, tapPoint.y);
			
				if ((collider2D == Physics2D.OverlapPoint(tapPoint2D))) {
					Application.LoadLevel("StartScreen");	
				}
		 }
	}
}

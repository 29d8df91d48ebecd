/*
 * While exactly one touch is over this object's 2D collider, plays the options sound and hides the
 * options menu. It acts in any touch phase, not only the first frame.
 */
using UnityEngine;

public class CloseButtonScript : MonoBehaviour {
	public GameObject optionsMenu;
	public MainMenuOptions mainMenuOptions;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 if (Input.touchCount == 1) { 
            Vector3 tapPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 tapPoint2D = new Vector2(tapPoint.x, tapPoint.y);
			
				if ((collider2D == Physics2D.OverlapPoint(tapPoint2D))) {
					mainMenuOptions.playButtonSound();
					optionsMenu.SetActive(false);	
				}
		 }
	}	
}

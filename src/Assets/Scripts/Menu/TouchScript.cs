/*
 * Works as a menu button that loads the scene named by LevelName. A single touch on its collider
 * plays the click sound through the shared MainMenuOptions and shrinks the button while it is
 * held. On release the button regains its size and the scene loads.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class TouchScript : MonoBehaviour {

	public string LevelName;
	public MainMenuOptions mainMenuOptions;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.touchCount == 1) 
		{	
			Touch touch = Input.GetTouch (0);
			Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 wp = new Vector2 (touchPos.x, touchPos.y);
			if(collider2D == Physics2D.OverlapPoint (wp))
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					mainMenuOptions.playButtonSound();
					transform.localScale = new Vector3 (0.75f, 0.75f, 1);
				}

				else if(Input.GetTouch(0).phase == TouchPhase.Stationary)
				{
					transform.localScale = new Vector3 (0.75f, 0.75f, 1);
				}

				else if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					transform.localScale = new Vector3 (0.8f, 0.8f, 1);
					
					Application.LoadLevel (LevelName);
				}

			}
			// Any release restores the scale, even one off the collider, so a finger dragged away
			// doesn't leave the button shrunk.
			if(touch.phase == TouchPhase.Ended)
					{
						transform.localScale = new Vector3 (0.8f, 0.8f, 1);
					}
			
		}
	}
}

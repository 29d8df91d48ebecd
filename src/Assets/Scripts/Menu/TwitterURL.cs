/*
 * Works as a button that opens a web page. A touch on its collider plays the click sound through
 * MainMenuOptions, and the button takes onButtonPressScale while it is held. Releasing over the
 * button opens the page.
 */
using UnityEngine;

public class TwitterURL : MonoBehaviour {
	
	public Vector3 originalScale;
	public Vector3 onButtonPressScale;
	public MainMenuOptions mainMenuOptions;		//To play button sound which is in another script
	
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
					mainMenuOptions.playButtonSound ();
					transform.localScale = onButtonPressScale;
				}
				
				else if(Input.GetTouch(0).phase == TouchPhase.Stationary)
				{
					transform.localScale = onButtonPressScale;
				}
				
				else if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					transform.localScale = onButtonPressScale;
					Application.OpenURL("https://twitter.com/ExampleStudio");
				}
				
			}
			// On a release over the button, this overwrites in the same frame the press scale set
			// above, so the button always ends at originalScale.
			if(touch.phase == TouchPhase.Ended)
			{
				transform.localScale = originalScale;
			}
			
			
		}
		
	}
}

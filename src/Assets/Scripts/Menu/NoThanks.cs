/*
 * Button in the rate prompt. On touch begin over its collider it takes the pressed scale and plays
 * the sound through FinalScoreDisplay. On release it stores the PlayerPrefs flag mustNotShowRateIt
 * as 1, calls ActivateGUI and hides RateItContainer.
 */
using UnityEngine;


public class NoThanks : MonoBehaviour {

	public Vector3 originalScale;
	public Vector3 onButtonPressScale;
	private FinalScoreDisplay finalScoreDisplay;
	public GameObject RateItContainer;

	
	// Use this for initialization
	void Start () {
		// Looked up once, so a FinalScoreDisplay must sit on the main camera before this starts,
		// or the touch handlers fail on a null reference.
		finalScoreDisplay = Camera.main.GetComponent<FinalScoreDisplay>();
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
					transform.localScale = onButtonPressScale;
					finalScoreDisplay.PlayButtonSound();
				}

				else if(Input.GetTouch(0).phase == TouchPhase.Stationary)
				{
					transform.localScale = onButtonPressScale;
				}

				else if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					transform.localScale = onButtonPressScale;
					PlayerPrefs.SetInt("mustNotShowRateIt", 1);
					finalScoreDisplay.ActivateGUI();
					RateItContainer.SetActive(false);
					
				}
				
			}
			// Resets to originalScale on any release, inside or outside the collider.
			if(touch.phase == TouchPhase.Ended)
			{
				transform.localScale = originalScale;
			}
			
		}
	}
}

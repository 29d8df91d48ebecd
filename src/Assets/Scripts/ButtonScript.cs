/*
 * Turns a one-finger tap on this object's 2D collider into a scene change. On each frame it maps
 * the touch to world space and checks whether its own collider is the one at that point. When the
 * touch begins it shrinks to the pressed scale and plays a sound through the main camera's
 * FinalScoreDisplay. When the touch ends over it, it loads LevelName.
 */
using UnityEngine;
public class ButtonScript : MonoBehaviour {
	public Vector3 originalScale;
	public Vector3 onButtonPressScale;
	public string LevelName;
	private FinalScoreDisplay finalScoreDisplay;
	private void Start () {
	
	}

	
	private void Update () {
		if (Input.touchCount == 1) { 
            Touch touch = Input.GetTouch(0);
            Vector3 tapPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 tapPoint2D = new Vector2(tapPoint.x, tapPoint.y);
            
			if ( (collider2D == Physics2D.OverlapPoint(tapPoint2D))) {
            	
				if (Input.GetTouch(0).phase == TouchPhase.Began )  {  
					{
                        transform.localScale = onButtonPressScale;
						// The FinalScoreDisplay component is looked up again on every new press,
						// so the main camera must carry one.
						finalScoreDisplay = Camera.main.GetComponent<FinalScoreDisplay>();
						finalScoreDisplay.PlayButtonSound();
					}
				}
			
				if (Input.GetTouch(0).phase == TouchPhase.Stationary ) {  
					transform.localScale = onButtonPressScale;
				}
			
				if (Input.GetTouch(0).phase == TouchPhase.Ended ) {  
    				transform.localScale = onButtonPressScale;
					Application.LoadLevel(LevelName);					
				}	
			}	
			// Any single touch that ends, on or off the button, restores originalScale. On the
			// button this runs after the pressed scale was set in the same frame, so originalScale
			// wins.
			if (touch.phase == TouchPhase.Ended)  {  
				transform.localScale = originalScale;
			}
        }
	}
}

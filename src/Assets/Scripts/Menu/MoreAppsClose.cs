/*
 * Loads the StartScreen scene as soon as a single touch lands on this object's own 2D collider, in
 * any phase.
 */
using UnityEngine;

public class MoreAppsClose : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		
		if (Input.touchCount == 1) 
		{	
			Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 wp = new Vector2 (touchPos.x, touchPos.y);
			if(collider2D == Physics2D.OverlapPoint (wp))
			{
				Application.LoadLevel("StartScreen");
			}
		}
	}
}

/*
 * Opens URL once a single touch ends over this object's 2D collider, with no press feedback.
 * Holding Escape loads the StartScreen scene.
 */
using UnityEngine;

public class GeneralisedURLOpener : MonoBehaviour {

	public string URL;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.touchCount == 1) 
		{	
			Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 wp = new Vector2 (touchPos.x, touchPos.y);
			if(collider2D == Physics2D.OverlapPoint (wp) && Input.GetTouch (0).phase == TouchPhase.Ended)
			{
				Application.OpenURL(URL);
			}
		}

		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel ("StartScreen");
		}

	}
}

using UnityEngine;

public class SoundScript : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
		 if (Input.GetMouseButtonDown(0))
               {
                     Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                     Vector2 touchPos = new Vector2(wp.x, wp.y);
                     if(collider2D == Physics2D.OverlapPoint(touchPos))
                     {
			
						   }
			}
		
	}
}

using UnityEngine;

//While the game is paused, i.e., when the game world is frozen, all events happen on 
//another camera called the UICamera.
public class PauseScript : MonoBehaviour {

	public GameObject pauseUI;			//The pause GUI
	public Collider2D pauseCollider;	//Button to activate the pause
	public Collider2D playCollider;		//Button when pause is pressed.
	public Collider2D homeCollider;		//Home button when the pause GUI is open

	public bool gamePaused;				//if game paused or not

	public Camera UICamera; //Camera that looks at the pause UI
	// Use this for initialization
	void Start () 
	{
		pauseUI.SetActive(false);
		gamePaused = false;
	}
	
	// Update is called once per frame
	void Update () {
		/*When the screen is touched, its position is used to decide which of the 
		ColliderButtons are pressed. Suppose the game is unpaused and the player presses the 
		pause button. In this case the knowledge of wp facilitates detection of this event.
		If resume is pressed when game is paused, no detection of wp through the first
		camera's perspective. Another event called when game is paused. Thus used UICamera.*/

		if (Input.touchCount == 1) 
		{
			Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 wp = new Vector2 (touchPos.x, touchPos.y);
			Vector3 touchPos1 = UICamera.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 wp1 = new Vector2 (touchPos1.x, touchPos1.y);
			if (pauseCollider == Physics2D.OverlapPoint (wp)) {
				Time.timeScale=0f;
				gamePaused = true;
				pauseUI.SetActive(true);
					}

			if(playCollider == Physics2D.OverlapPoint (wp1))
			{
				Time.timeScale=1f;
				gamePaused = false;
				pauseUI.SetActive(false);
			}

			//Condition gamePaused  checks if user clicked homeButton on 
			//pausemenu. Without it if the user clicks home button during 
			//the game, it gets triggered erroneously.

			if(gamePaused == true && homeCollider == Physics2D.OverlapPoint(wp1))
			{
				Time.timeScale=1f;
				Application.LoadLevel("StartScreen");
			}
		}

		if(Input.GetKey(KeyCode.Escape))
		{
			Time.timeScale=0f;
			gamePaused = true;
			pauseUI.SetActive(true);
		}
	}

	void OnApplicationPause(bool paused)
	{
		if(paused == true)
		{
			Time.timeScale=0f;
			gamePaused = true;
			pauseUI.SetActive(true);
			
		}
	}
}

using UnityEngine;

//This script controls the settings button in the main menu that opens the side bar.

public class MainMenuOptions : MonoBehaviour {

	public  GameObject optionsMenu;
	public AudioClip[] audioClipArray;
	private AudioClip buttonSound;
	
	// Use this for initialization
	void Start () {
		buttonSound = audioClipArray[0];
		optionsMenu.SetActive (false);				//Initially options false
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Escape))			//Back button force close
		{
				Application.Quit();
		}

		
		if (Input.touchCount == 1) 
		{	
			//When the options button is pressed, the sidebar is revealed
			Touch touch = Input.GetTouch (0);
			Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 wp = new Vector2 (touchPos.x, touchPos.y);
			if(collider2D == Physics2D.OverlapPoint (wp))
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					playButtonSound();
					transform.localScale = new Vector3 (0.55f, 0.55f, 1);
				}

				else if(Input.GetTouch(0).phase == TouchPhase.Stationary)
				{
					transform.localScale = new Vector3 (0.55f, 0.55f, 1);
				}

				else if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					transform.localScale = new Vector3 (0.5f, 0.5f, 1);
					optionsMenu.SetActive(true);
				}

			}
			if(touch.phase == TouchPhase.Ended)
					{
					transform.localScale = new Vector3 (0.5f, 0.5f, 1);
					}
			
		}
	}

	public void playButtonSound()
	{
		audio.PlayOneShot (buttonSound);
	}
}

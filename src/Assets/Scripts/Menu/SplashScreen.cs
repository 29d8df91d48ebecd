using UnityEngine;

//What this script is to employ two concepts
//Fading out of the "fade" object
//after a certain time, start another scene
//After a certain time start fading
//This script does both of those things

//This script also alters the SpriteRenderer's color

public class SplashScreen : MonoBehaviour {

	private GameObject sprite;

	public float fadeSpeed; 		//user decided
	public float fadeIn = 1; 		//used for altering sprite color
	public float startGameAfter = 3; //start next scene
	public float StartFadeAfter; 	//start fading after
	private SpriteRenderer spriteRenderer;
	private bool startFading;

	// Use this for initialization
	void Start () {
		startFading = false;
		spriteRenderer = GetComponent<SpriteRenderer> (); //Refer SplashScreen object.
		Invoke("SetBool",StartFadeAfter);
		Invoke ("StartNextScene", startGameAfter);

	}
	void SetBool()
	{
		startFading = true;
	}

	void StartNextScene()
	{
		Application.LoadLevel ("StartScreen");
	}

	// Update is called once per frame
	void Update () {
		if (startFading == true) 
		{
			fadeIn = fadeIn - 0.005f*fadeSpeed;
			spriteRenderer.color = new Color(1, 1, 1, fadeIn);
		}
	
	}
}

/*
 * Drives the on/off sound button. At start it copies the stored "music" preference into the
 * SoundOn and SoundOff animator flags. Each frame it checks whether a single touch lands on this
 * object's 2D collider. A touch that begins there plays a button sound through the assigned
 * MainMenuOptions. A touch that ends there flips the preference between 1 and 0, updates the
 * animator and asks the main camera's SoundAdjustment to apply the new volume.
 */
using UnityEngine;

public class SoundControllerScript : MonoBehaviour {

	
	
	public Vector3 originalScale;
	public Vector3 onButtonPressScale;

	public MainMenuOptions mainMenuOptionsScript;
	

	
	// Use this for initialization
	void Start () {

		if(PlayerPrefs.HasKey ("music"))
		{
			int soundChecker = PlayerPrefs.GetInt("music");
			Animator animatorController = GetComponent <Animator>();
			
			if(soundChecker == 1)
			{
				animatorController.SetBool("SoundOn",true);
			  	animatorController.SetBool("SoundOff",false);
			}
			if(soundChecker == 0)
			{
				animatorController.SetBool("SoundOn",false);
		        animatorController.SetBool("SoundOff",true);
			}
			
		}
		//CONDITION FOR THE FIRST TIME THAT THE GAME IS PLAYED!!!
		if(!PlayerPrefs.HasKey ("music"))
		{
			// The preference is stored before adjustSound runs because adjustSound reads it back
			// to choose the volume.
			PlayerPrefs.SetInt("music",1);
			SoundAdjustment soundAdjustmentScript = Camera.main.GetComponent <SoundAdjustment>();
	        soundAdjustmentScript.adjustSound();
			Animator animatorController = GetComponent <Animator>();
			animatorController.SetBool("SoundOn",true);
			animatorController.SetBool("SoundOff",false);
			Debug.Log ("playerprefs not set in sfx");
		}
		 	

			
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
		 if(Input.touchCount == 1)
                {
                    Touch touch = Input.GetTouch(0);
               
               
                     // Converts the touch's screen position to world space and drops z so
                     // Physics2D.OverlapPoint can find the collider under the finger; the branch
                     // runs only when that collider is this object's.
                     Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                     Vector2 touchPos = new Vector2(wp.x, wp.y);
               
                     if(collider2D == Physics2D.OverlapPoint(touchPos))
                     {
                     
                       
				           Touch soundButtonTouch = Input.GetTouch(0);
				           touch = soundButtonTouch;

					       if(soundButtonTouch.phase == TouchPhase.Began)
					       {
					       mainMenuOptionsScript.playButtonSound();
						   }

			               // Toggling happens on release, not on press. The second test uses
			               // soundChecker as read before the first write, so a stored 1 becomes 0
			               // and is not flipped back within the same tap.
			               if(soundButtonTouch.phase == TouchPhase.Ended)
					       {
					        Animator animatorController = GetComponent <Animator>();

                            if(PlayerPrefs.HasKey ("music"))
                            {
                            int soundChecker = PlayerPrefs.GetInt("music");
			
			                if(soundChecker == 1)
			                {
				                PlayerPrefs.SetInt("music",0);
				                animatorController.SetBool("SoundOn",false);
			                    animatorController.SetBool("SoundOff",true);
			                }
			                if(soundChecker == 0)
			               {
				               PlayerPrefs.SetInt("music",1);
				               animatorController.SetBool("SoundOn",true);
			                   animatorController.SetBool("SoundOff",false);
			               }
			
		                }
		                //CONDITION FOR THE FIRST TIME THAT THE GAME IS PLAYED!!!! NEVEEEEEER!!!!
		                if(!PlayerPrefs.HasKey ("music"))
		                {
			            PlayerPrefs.SetInt("music",0);
				        animatorController.SetBool("SoundOn",true);
			            animatorController.SetBool("SoundOff",false);
		                }


                       // The volume is reapplied after the preference changes, because adjustSound
                       // reads the stored value.
                       SoundAdjustment soundAdjustmentScript = Camera.main.GetComponent <SoundAdjustment>();
	                   soundAdjustmentScript.adjustSound();
				
						   }
					   }
			
			        
                     }

					
                }
		
	}

/*
 * Toggle button for the "sfx" preference. Start sets the Animator's musicOn and musicOff bools to
 * match the stored value, storing 1 when none exists. A single touch released over the collider
 * flips the value between 1 and 0 and updates the bools. It then calls adjustSFX so the volume
 * follows.
 */
using UnityEngine;

public class SFXControllerScript : MonoBehaviour {

	public Vector3 originalScale;
	public Vector3 onButtonPressScale;
	public SFXAdjustmentScript adjustSFXScript;
	public MainMenuOptions mainMenuOptionsScript;
	
	
	// Use this for initialization
	void Start () {
		
		if(PlayerPrefs.HasKey("sfx"))
		{
			int sfx = PlayerPrefs.GetInt("sfx");
			
			
			
			Animator anim = GetComponent<Animator>();
			
			
			
			// Values other than 1 or 0 leave both bools as the Animator already has them.
			if(sfx == 1)
				
			{
				
				anim.SetBool("musicOn",true);
				
				anim.SetBool("musicOff",false);
				
			}
			
			
			
			
			
			if(sfx == 0)
				
			{      
				
				anim.SetBool("musicOn", false);
				
				anim.SetBool("musicOff", true);
				
			}
			
			
			
			
			
		}
		
		
		
		
		
		// Writes the default 1 and applies it through adjustSFX, just as SFXAdjustmentScript's
		// Awake does when the key is absent.
		if(!PlayerPrefs.HasKey("sfx"))
			
		{
			
			PlayerPrefs.SetInt("sfx", 1);
			
			adjustSFXScript.adjustSFX();
			
			Animator anim = GetComponent<Animator>();
			anim.SetBool("musicOn",true);
			anim.SetBool("musicOff", false);
			print ("playerprefs not set in sfx");
			
		}
		
		
		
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
					mainMenuOptionsScript.playButtonSound();
				}
				
				else if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
				
					transform.localScale = onButtonPressScale;
					
					Animator anim = GetComponent<Animator>();
					
					
					
					
					
					if(PlayerPrefs.HasKey("sfx"))
					{
						int sfx = PlayerPrefs.GetInt("sfx");
						
						
						
						
						
						if(sfx == 1)
							
						{
							PlayerPrefs.SetInt ("sfx", 0);
							
							anim.SetBool("musicOn", false);
							
							anim.SetBool("musicOff", true);
							
						}
						
						
						
						
						
						// The local sfx still holds the value read before the write above, so this
						// second check can't undo the first flip.
						if(sfx == 0)
							
						{        
							PlayerPrefs.SetInt ("sfx", 1);
							
							anim.SetBool("musicOn", true);
							
							anim.SetBool("musicOff", false);
							
						}
						
					}
					
					
					
					
					
					if(!PlayerPrefs.HasKey("sfx"))
						
					{
						
						PlayerPrefs.SetInt("sfx", 0);
						
						
						
						anim.SetBool("musicOn", true);
						
						anim.SetBool("musicOff", false);
						
					}
					
					
					
					// adjustSFX reads the preference back from PlayerPrefs, so this call must
					// follow the writes above for the volume to match the new state.
					adjustSFXScript.adjustSFX ();
					
					
					
				}
				
			}
			
			
			
		}
		
		
		
	}
}

/*
 * Sets this object's AudioSource volume from the stored "sfx" preference. A value of 1 gives full
 * volume, 0 gives silence, and any other value leaves it unchanged. Awake applies the preference
 * on load and stores 1 first when none exists. adjustSFX reapplies it after a change.
 */
using UnityEngine;

public class SFXAdjustmentScript : MonoBehaviour {

	// Use this for initialization
	void Awake ()
	{
		
		if(PlayerPrefs.HasKey("sfx"))
		{
			int sfx;
			sfx = PlayerPrefs.GetInt("sfx");
			
			if(sfx == 1)
			{
				AudioSource audioSource = GetComponent<AudioSource>();
				audioSource.volume = 1.0f;
			}
			
			if(sfx == 0)
			{
				AudioSource audioSource = GetComponent<AudioSource>();
				audioSource.volume = 0.0f;
			}
		}

		if(!PlayerPrefs.HasKey("sfx"))
		{

            PlayerPrefs.SetInt("sfx", 1);
			
			adjustSFX ();

		}

	}
	
	public void adjustSFX ()
	{
		int sfx;
		sfx = PlayerPrefs.GetInt("sfx");
		
		if(sfx == 1)
		{
			AudioSource audioSource = GetComponent<AudioSource>();
			audioSource.volume = 1.0f;
		}
		
		if(sfx == 0)
		{
			AudioSource audioSource = GetComponent<AudioSource>();
			audioSource.volume = 0.0f;
		}
	}

	void Update () {
	
	}
}

/*
 * Sets the AudioSource on this object from the stored "music" preference: 1 gives volume 0.7 and 0
 * mutes it. On the first run, with no stored key, it stores 1 and applies it. adjustSound is
 * public so the sound toggle can reapply the volume after flipping the preference.
 */
using UnityEngine;

public class SoundAdjustment : MonoBehaviour {

	// Use this for initialization
	void Awake () {

	if(PlayerPrefs.HasKey ("music"))
	{
		int soundChecker = PlayerPrefs.GetInt("music");
		
		if(soundChecker == 1)
		{
			AudioSource currentAudioVolume = GetComponent <AudioSource>();
			currentAudioVolume.volume = 0.7f;
			
		}
		if(soundChecker == 0)
		{
			AudioSource currentAudioVolume = GetComponent <AudioSource>();
			currentAudioVolume.volume = 0f;
			
		}
		
	}
	if(!PlayerPrefs.HasKey ("music"))
	{
		PlayerPrefs.SetInt("music",1);
		adjustSound();
		
	}
	

	
	}
    public void adjustSound()
    {
        int soundChecker = PlayerPrefs.GetInt("music");

        if (soundChecker == 1)
        {
            AudioSource currentAudioVolume = GetComponent <AudioSource>();
		    currentAudioVolume.volume = 0.7f;

        }
        if (soundChecker == 0)
        {
            AudioSource currentAudioVolume = GetComponent <AudioSource>();
		    currentAudioVolume.volume = 0f;

        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}

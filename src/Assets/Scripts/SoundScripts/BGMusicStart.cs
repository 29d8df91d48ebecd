/*
 * Starts this object's AudioSource playing after a delay of duration seconds.
 */
using UnityEngine;

public class BGMusicStart : MonoBehaviour {
	public float duration;
	// Use this for initialization
	void Start () 
	{
		Invoke ("StartBGMusic", duration);
	}

	void StartBGMusic()
	{
		audio.Play();
	}

}

using UnityEngine;

//This script is for the moving platforms in the game.

public class PadMover : MonoBehaviour {

	public float velocityX;		//reuse this script to make them go right or left
	public float duration; 		//how often should it change direction
	
	// Use this for initialization
	void Start () {
		// The first call fires at once, so the pad starts moving opposite to the inspector's
		// velocityX.
		InvokeRepeating ("VelocityInverter", 0, duration); //change direction
	}
	
	void VelocityInverter()
	{
		velocityX = - velocityX;
	}
	
	// Update is called once per frame
	void Update () {
		rigidbody2D.velocity = new Vector2 (velocityX, 0); //movement
	}
}

using UnityEngine;

//This script is to position the game GUI.
//The way this script works is quite straightforward. Whichever screen edge and offset
//chosen from the dropdown menu, the script does the calculations using the main camera's orthographic size, and
//positions the object. This script can be used for elements which are positioned relative to
//the screen, score for instance.


public class ScreenRelativePosition : MonoBehaviour {
	public enum ScreenEdge{LEFT,RIGHT,TOP,BOTTOM};
	public ScreenEdge screenEdge; // user decided
	public float yOffset;
	public float xOffset;


	// Use this for initialization
	void Start () {

		Vector3 pos = this.transform.position;

		Camera cam = Camera.main; // game element relative to which camera position.

		if (screenEdge == ScreenEdge.RIGHT) 
		{
			pos.x = (cam.aspect * cam.orthographicSize) + xOffset;
			pos.y = yOffset;
		}

		else if(screenEdge == ScreenEdge.TOP)
		{
			pos.y = cam.orthographicSize + yOffset;
			pos.x = xOffset;
		}

		else if(screenEdge == ScreenEdge.LEFT)
		{
			pos.x = (-cam.aspect * cam.orthographicSize) + xOffset;
			pos.y = yOffset;
		}

		else if(screenEdge == ScreenEdge.BOTTOM)
		{
			pos.y = (-cam.orthographicSize) + yOffset;
			pos.x = xOffset;
		}

		transform.position = pos;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Follows the player vertically once gameHasStarted is true, easing with SmoothDamp. It aims 1.5
 * units above the target and keeps its own x and z. Start clears the flag, so following begins
 * only after it is set from outside.
 */
using UnityEngine;

public class MainCameraScript : MonoBehaviour {
	
	public Transform target;
	private Transform _transform;
	public float smoothTime = 0.5f;
	public Vector3 _smoothVelocity;
	public float distance = 5.0f;
	public GameObject player;
	public bool gameHasStarted;
	
	private void Start () {
		gameHasStarted=false;
		_transform = transform;
		if (player!=null) {
			target=player.transform;
		}
	}
	
	void FixedUpdate() { 
		if (gameHasStarted) { 
			// Tracking pauses while the player falls faster than 35 units per second. At a y
			// velocity of -40 the camera stays still.
			if (player.rigidbody2D.velocity.y > -35f && target!=null) {
				var vectorTarget = target.position; 
				vectorTarget.z = _transform.position.z; 
				vectorTarget.y = vectorTarget.y + 1.5f;
				vectorTarget.x = _transform.position.x;
				_transform.position = Vector3.SmoothDamp( 
											_transform.position, 
											vectorTarget, 
											ref _smoothVelocity, 
											smoothTime); 
			} 
		} 
	} 
}

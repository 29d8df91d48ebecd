using UnityEngine;
using System.Collections.Generic;

public class Gravity : MonoBehaviour {
	
	public static float range = 1000;

	void FixedUpdate()
	{
		Collider2D[] nearbyObjects = Physics2D.OverlapCircleAll(transform.position, range);
		
		List<Rigidbody2D> attracted = new List<Rigidbody2D>();
		foreach (Collider2D coll in nearbyObjects)
		{
			Rigidbody2D rigidbody = coll.attachedRigidbody;
			
			// Ignore self and null rigidbodies and duplicates
			if (rigidbody == null) continue;
			if (rigidbody == rigidbody2D) continue; 
			if (attracted.Contains(rigidbody)) continue; 
			
			attracted.Add(rigidbody);
			
			// Calculate the vector for the gravity force
			Vector3 force = transform.position - coll.transform.position;
			// Scale by 1/distance^2
			force = force / force.sqrMagnitude;
			// Scale by the mass of this object
			force *= this.rigidbody2D.mass;
			
			
			rigidbody.AddForce(force);
			Debug.Log("attracting body");
		}
	}
}

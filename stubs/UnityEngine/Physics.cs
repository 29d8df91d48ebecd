// Stands in for the Unity engine: 2D bodies, box colliders, triggers and point queries.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;
		public float mass = 1;
		public float angularVelocity;

		// Unity's default mode, ForceMode2D.Force: acts over the step's time
		public void AddForce(Vector2 force) {
			velocity = velocity + force * Time.deltaTime / mass;
		}
	}

	public class Collider2D : Behaviour {
		public Rigidbody2D attachedRigidbody {
			get { return GetComponent<Rigidbody2D>(); }
		}

		internal virtual Vector2 extent {
			get { return new Vector2(0, 0); }
		}

		// How far a point lies outside the box on each axis
		internal Vector2 Outside(Vector2 point) {
			Vector3 centre = transform.position;
			return new Vector2(Math.Max(Math.Abs(point.x - centre.x) - extent.x / 2, 0), Math.Max(Math.Abs(point.y - centre.y) - extent.y / 2, 0));
		}

		internal bool Overlaps(Collider2D other) {
			Vector3 a = transform.position;
			Vector3 b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 <= extent.x + other.extent.x && Math.Abs(a.y - b.y) * 2 <= extent.y + other.extent.y;
		}
	}

	// Centred on its object
	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);

		internal override Vector2 extent {
			get { return size; }
		}
	}

	public static class Physics2D {
		public static Vector2 gravity = new Vector2(0, -9.81f);
		internal static List<Collider2D[]> touching = new List<Collider2D[]>();

		static List<Collider2D> Colliders() {
			List<Collider2D> found = new List<Collider2D>();
			foreach(GameObject obj in Engine.objects) {
				foreach(Component component in obj.components) {
					Collider2D collider = component as Collider2D;
					if(collider != null && collider.Live) found.Add(collider);
				}
			}
			return found;
		}

		public static Collider2D OverlapPoint(Vector2 point) {
			foreach(Collider2D collider in Colliders()) {
				Vector2 outside = collider.Outside(point);
				if(outside.x == 0 && outside.y == 0) return collider;
			}
			return null;
		}

		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) {
			List<Collider2D> found = new List<Collider2D>();
			foreach(Collider2D collider in Colliders()) {
				if(collider.Outside(point).sqrMagnitude <= radius * radius) found.Add(collider);
			}
			return found.ToArray();
		}

		// Bodies fall and move by their velocity; two colliders that begin to overlap, one on a body, trigger each other
		internal static void Step(float deltaTime) {
			// Colliders never push apart here. An overlap involving a body only sends
			// OnTriggerEnter2D, whether or not the collider is a trigger, and there is no
			// OnTriggerExit2D, unlike Unity, where non-trigger colliders collide.
			foreach(GameObject obj in Engine.objects.ToArray()) {
				Rigidbody2D body = obj.rigidbody2D;
				if(body == null || !obj.activeInHierarchy) continue;
				// There is no gravityScale and no drag; a non-kinematic body always gains the full
				// gravity.
				if(!body.isKinematic) body.velocity = body.velocity + gravity * deltaTime;
				obj.transform.position = obj.transform.position + (Vector3)(body.velocity * deltaTime);
			}
			List<Collider2D> colliders = Colliders();
			List<Collider2D[]> now = new List<Collider2D[]>();
			for(int i = 0; i < colliders.Count; i++) {
				for(int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i];
					Collider2D b = colliders[j];
					if((a.attachedRigidbody == null && b.attachedRigidbody == null) || !a.Overlaps(b)) continue;
					now.Add(new Collider2D[] { a, b });
					if(touching.Exists(pair => pair[0] == a && pair[1] == b)) continue;
					Trigger(a, b);
					Trigger(b, a);
				}
			}
			touching = now;
		}

		static void Trigger(Collider2D target, Collider2D other) {
			foreach(Component component in target.gameObject.components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if(behaviour != null) behaviour.Send("OnTriggerEnter2D", other);
			}
		}
	}
}

// Stand-in for the Unity engine: sphere colliders, ray casts, triggers (checked in Engine.Frame) and
// bodies that move where they are told. There is no simulation beyond that.
namespace UnityEngine {

	public class Collider : Component {
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public struct RaycastHit {
		public Vector3 point { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		// The nearest active collider that the ray enters; one that holds the origin is skipped.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = float.MaxValue;
			foreach (Collider c in Engine.Colliders()) {
				Vector3 toCentre = c.transform.position - origin;
				float along = Vector3.Dot(toCentre, d), miss = Vector3.Dot(toCentre, toCentre) - along * along;
				if (toCentre.magnitude <= c.radius || along < 0 || miss > c.radius * c.radius) continue;
				float enter = along - (float)System.Math.Sqrt(c.radius * c.radius - miss);
				if (enter < nearest) {
					nearest = enter;
					hitInfo.point = origin + d * enter;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void MovePosition (Vector3 position) {
			transform.position = position;
		}
	}

	public class CharacterController : Component {
		// Moves by speed (units a second) for this frame; no gravity or collision.
		public bool SimpleMove (Vector3 speed) {
			transform.position += speed * Time.deltaTime;
			return true;
		}
	}
}

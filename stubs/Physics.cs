// Stand-in for the Unity engine (UnityEngine): plain physics for the game's scripts. A collider is a
// sphere round its transform; a rigidbody that is not kinematic moves by its velocity (no gravity).

namespace UnityEngine {
	public class Collider : Component {
		public float radius=0.5f;
		public bool isTrigger;
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 velocity;
		public void AddForce(Vector3 force){ if(!isKinematic) velocity+=force; }
	}

	public struct RaycastHit {
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Rigidbody rigidbody;
	}

	public static class Physics {
		public static Collider[] OverlapSphere(Vector3 position, float radius){
			return Host.Colliders().FindAll(found => Vector3.Distance(found.transform.position, position)<=radius+found.radius).ToArray();
		}

		// The nearest collider along the ray within distance; one that holds the origin is passed over.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance){
			hitInfo=new RaycastHit();
			direction=direction.normalized;
			foreach(Collider found in Host.Colliders()){
				Vector3 offset=origin-found.transform.position;
				float along=Vector3.Dot(offset, direction), outside=offset.sqrMagnitude-found.radius*found.radius;
				if(outside<=0 || along*along<outside) continue;
				float at=-along-System.MathF.Sqrt(along*along-outside);
				if(at<0 || at>distance || (hitInfo.collider && at>=hitInfo.distance)) continue;
				hitInfo.collider=found;
				hitInfo.distance=at;
				hitInfo.point=origin+direction*at;
			}
			if(!hitInfo.collider) return false;
			for(Transform part=hitInfo.collider.transform; part && !hitInfo.rigidbody; part=part.parent)
				hitInfo.rigidbody=part.GetComponent<Rigidbody>();
			return true;
		}
	}

	// No art: it only remembers the clip now playing.
	public class Animation : Component {
		public string playing;
		public void CrossFade(string animation){ playing=animation; }
	}
}

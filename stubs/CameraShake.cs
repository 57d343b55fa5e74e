// Stand-in for the Thinksquirrel camera-shake asset (Thinksquirrel.Utilities.CameraShake): put on a
// camera, it moves the camera by small random offsets that die away, then puts it back.
using UnityEngine;

namespace Thinksquirrel.Utilities {
	public class CameraShake : MonoBehaviour {
		public float amount=0.3f;//largest offset
		public float duration=0.5f;//seconds a shake lasts
		float left;
		Vector3 rest;

		// Shakes every CameraShake in the level.
		public static void ShakeAll(){
			foreach(CameraShake shake in FindObjectsOfType(typeof(CameraShake))){
				if(shake.left<=0) shake.rest=shake.transform.position;
				shake.left=shake.duration;
			}
		}

		void Update(){
			if(left<=0) return;
			left-=Time.deltaTime;
			Vector3 offset=new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0)*(amount*left/duration);
			transform.position=left>0 ? rest+offset : rest;
		}
	}
}

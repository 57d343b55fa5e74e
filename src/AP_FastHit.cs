using UnityEngine;

/// <summary>
/// Preset that barely slows the flight and makes the cut at the point of impact instead of tracking
/// the bullet.
/// </summary>
public class AP_FastHit : AS_ActionPreset {
	public override void Shoot(GameObject bullet) {
		if(!ActionCam){//check if the camera exists
			return;
		}
		ActionCam.InAction=false;//the camera can follow a new action
		ActionCam.Follow=false;//don't follow anything
		base.Shoot(bullet);//continue the script	
	}
	public override void FirstDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point){
		if(!ActionCam){//check if the camera exists
			return;
		}
		if(!ActionCam.InAction){
			ActionCam.Follow=true;//follows someting
			ActionCam.SetPosition(bullet.transform.position+bullet.transform.right-bullet.transform.forward*2,false);//change the camera position
			// Slowmotion (0.5) here is much milder than the SlowmotionNow (0.2) used on the hit.
			ActionCam.Slowmotion(0.5f,10f);
		}
		base.FirstDetected(bullet,target,point);//continue the script
	}
	public override void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point) {
		if(!ActionCam){//check if the camera exists
			return;
		}
		if(!ActionCam.HitTarget){
			// Both targets are cleared so the camera stays on the fixed look position set just
			// below.
			ActionCam.ObjectFollowing=null;//don't follow
			ActionCam.ObjectLookAt=null;//don't Look
			ActionCam.SetLookAtPosition(point);//Look at the hited point
			ActionCam.SetPosition(point+bullet.transform.right-bullet.transform.forward*2,false);//change the camera position
		}
		base.TargetDetected(bullet,target,point);//continue the script
	}
	public override void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point) {
		if(!ActionCam){//check if the camera exists
			return;
		}
		// The hit is only framed when the camera has no hit target yet.
		if(!ActionCam.HitTarget){
			ActionCam.Follow=true;//follows someting
			ActionCam.ObjectFollowing=null;//don't follow
			ActionCam.ObjectLookAt=null;//don't Look
			ActionCam.ActionBullet(3f);
			ActionCam.SlowmotionNow(0.2f,3f);//slowmotion
		}
		base.TargetHited(bullet,target,point);//Continue the script
	}
}

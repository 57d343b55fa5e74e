using UnityEngine;

/// <summary>
/// Preset with mild slow motion on first detection and a strong slowdown once the target is
/// detected.
/// </summary>
public class AP_HitSlowPreset : AS_ActionPreset {
	public override void Shoot(GameObject bullet){//Is Called when the bullet is shooted and is destroyed
		if(!ActionCam){//check if the camera exists
			return;
		}
		// Clearing InAction lets the next FirstDetected take over the camera again.
		ActionCam.InAction=false;//the camera can follow a new action
		ActionCam.Follow=false;//don't follow nothing
		base.Shoot(bullet);//continue the script	
	}
	public override void FirstDetected(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){//Is Called when the bullet dettect something
		if(!ActionCam){//check if the camera exists
			return;
		}
		if(!ActionCam.InAction){
			ActionCam.Follow=true;//follows someting
			ActionCam.SetPosition(bullet.transform.position+bullet.transform.right-bullet.transform.forward*2,false);//change the camera position
			ActionCam.Slowmotion(0.5f,10f);//slomotion
		}
		base.FirstDetected(bullet,target,point);//continue the script
	}
	public override void TargetDetected(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){//Is Called when something is detected
		if(!ActionCam){//check if the camera exists
			return;
		}
		// Runs once per target; when HitTarget is set, the bullet stays framed as before.
		if(!ActionCam.HitTarget){
			ActionCam.ObjectFollowing=bullet.gameObject;//Follows the bullet
			ActionCam.ObjectLookAt=bullet.gameObject;//Looks the bullet
			// Timescale drops from 0.5 to 0.08 here.
			ActionCam.SlowmotionNow(0.08f,3f);//Set the slowmotionNow
			ActionCam.SetPosition(bullet.transform.position+bullet.transform.right-bullet.transform.forward*2,false);//change the camera position
			ActionCam.ActionBullet(10f);
		}
		base.TargetDetected(bullet,target,point);//continue the script
	}
	
	public override void TargetHited(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){//Is Called when something is Hited by the bullet
		if(!ActionCam){//check if the camera exists
			return;
		}
		if(!ActionCam.HitTarget){
			ActionCam.Follow=true;//follows someting
			// Follow stays true while both targets are cleared, so the camera stops tracking the
			// bullet at impact.
			ActionCam.ObjectFollowing=null;//don't follow nothing
			ActionCam.ObjectLookAt=null;//don't Look
			ActionCam.ActionBullet(3f);
			ActionCam.SlowmotionNow(0.1f,3f);//slowmotion
		}
		base.TargetHited(bullet,target,point);//Continue the script
	}
}

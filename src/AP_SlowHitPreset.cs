using UnityEngine;

/// <summary>
/// Preset that slows time early and, on detection, puts the camera near the impact point, following
/// the target and looking back at the bullet.
/// </summary>
public class AP_SlowHitPreset : AS_ActionPreset {
	public override void Shoot(GameObject bullet){//Is Called when the bullet is shooted and is destroyed
		if(!ActionCam){//check if the camera exists
			return;
		}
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
			// 0.1 is a much heavier slowdown than the 0.5 the other presets use at this stage.
			ActionCam.Slowmotion(0.1f,10f);//slomotion
		}
		base.FirstDetected(bullet,target,point);//continue the script
	}
	public override void TargetDetected(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){//Is Called when something is detected
		if(!ActionCam){//check if the camera exists
			return;
		}
		if(!ActionCam.HitTarget){
			// Follow target and look target differ on purpose: the camera stays near the target
			// and turns toward the incoming bullet.
			ActionCam.ObjectFollowing=target.gameObject;//Follows the target
			ActionCam.ObjectLookAt=bullet.gameObject;//Looks the bullet
			ActionCam.SlowmotionNow(0.08f,3f);//Set the slowmotionNow
			// Two units right and two units forward of the hit point, which puts the camera beyond
			// the target, facing back along the bullet's path.
			ActionCam.SetPosition(point+bullet.transform.right*2+bullet.transform.forward*2,false);//change the camera position
			ActionCam.ActionBullet(10f);
		}
		base.TargetDetected(bullet,target,point);//continue the script
	}
	
	public override void TargetHited(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){//Is Called when something is Hited by the bullet
		if(!ActionCam){//check if the camera exists
			return;
		}
		if(!ActionCam.HitTarget){
			ActionCam.ObjectFollowing=null;//don't follow nothing
			ActionCam.ObjectLookAt=null;//don't Look
			ActionCam.ActionBullet(3f);
			ActionCam.SlowmotionNow(0.1f,3f);//slowmotion
		}
		base.TargetHited(bullet,target,point);//Continue the script
	}
}

using UnityEngine;

/// <summary>
/// Camera preset that keeps the action camera on the bullet from the shot until the hit, then
/// frames the hit point. Every callback does nothing when ActionCam is unset.
/// </summary>
public class AP_BulletFollowPreset : AS_ActionPreset {
	public override void Shoot(GameObject bullet){//Is Called when the bullet is shooted and is destroyed
		if(!ActionCam){//check if the camera exists
			return;
		}
		ActionCam.InAction=false;//the camera can follow a new action
		ActionCam.ObjectLookAt=bullet;//Looks the bullet
		ActionCam.ObjectFollowing=bullet;//follows the bullet
		// Starts one unit behind the bullet along its flight direction.
		ActionCam.SetPosition(bullet.transform.position-bullet.transform.forward,false);//change the camera position
		base.Shoot(bullet);//continue the script	
	}
	public override void FirstDetected(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){//Is Called when the bullet dettect something
		if(!ActionCam){//check if the camera exists
			return;
		}
		// Runs only once per action; a later FirstDetected leaves the camera where it is until
		// Shoot clears InAction.
		if(!ActionCam.InAction){
			ActionCam.ObjectLookAt=bullet.gameObject;//Looks the bullet
			ActionCam.ObjectFollowing=bullet.gameObject;//follows the bullet
			ActionCam.Follow=true;//follows someting
			ActionCam.SetPosition(bullet.transform.position+bullet.transform.right-bullet.transform.forward*2,false);//change the camera position
			ActionCam.ActionBullet(10f);
			ActionCam.SlowmotionNow(0.1f,10f);//slowmotion
		}
		base.FirstDetected(bullet,target,point);//continue the script
	}
	public override void TargetDetected(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){//Is Called when something is detected
		if(!ActionCam){//check if the camera exists
			return;
		}
		// Skipped once the camera has a hit target, so repeated detections don't restart the
		// framing.
		if(!ActionCam.HitTarget){
			ActionCam.ObjectLookAt=bullet.gameObject;//Looks the bullet
			ActionCam.ObjectFollowing=bullet.gameObject;//follows the bullet
			ActionCam.ActionBullet(10f);
			ActionCam.SlowmotionNow(0.01f,10f);//Set the slowmotionNow
			ActionCam.Follow=true;//follows something
			// Cancels the camera's Length so the distance to the bullet stays fixed; with Length 5
			// the offset is -4.
			ActionCam.LengthOffset=-(ActionCam.Length-1);//set the lenghtoffset so the camera don't zoom
			ActionCam.SetPosition(bullet.transform.position+bullet.transform.right-bullet.transform.forward,ActionCam.Detected);//change the camera position
		}
		base.TargetDetected(bullet,target,point);//continue the script
	}
	public override void TargetHited(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){//Is Called when something is Hited by the bullet
		if(!ActionCam){//check if the camera exists
			return;
		}
		// Following stops here, so the camera keeps the position set below and only aims at the
		// target.
		ActionCam.Follow=false;//don't follow nothing
		ActionCam.ObjectFollowing=target.gameObject;//Follows the target
		ActionCam.ObjectLookAt=target.gameObject;//Looks the target
		ActionCam.ActionBullet(3f);
		ActionCam.Slowmotion(0.05f,3.2f);//slowmotion
		// Placed two units to the side of the hit point, measured along the bullet's right axis.
		ActionCam.SetPosition(point+bullet.transform.right*2,ActionCam.Detected);//change the camera position
		base.TargetHited(bullet,target,point);//Continue the script
	}
	
}

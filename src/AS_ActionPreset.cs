using UnityEngine;

/// <summary>
/// Base of the camera presets. The bullet reports each stage of its flight here; the presets place
/// the camera and then continue here, where the action state that they read is kept.
/// </summary>
public class AS_ActionPreset : MonoBehaviour {
	public AS_ActionCamera ActionCam;
	
	public virtual void Shoot(GameObject bullet){//a new action starts
		if(!ActionCam){
			return;
		}
		ActionCam.HitTarget=null;
		ActionCam.Detected=false;
		ActionCam.LengthOffset=0;
	}
	public virtual void FirstDetected(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){
		if(!ActionCam){
			return;
		}
		ActionCam.InAction=true;//the camera is taken until the next shot
	}
	public virtual void TargetDetected(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){
		if(!ActionCam){
			return;
		}
		ActionCam.Detected=true;
		ActionCam.HitTarget=target.gameObject;
	}
	public virtual void TargetHited(AS_Bullet bullet,AS_BulletHiter target,Vector3 point){
		if(!ActionCam){
			return;
		}
		ActionCam.HitTarget=target.gameObject;
	}
}

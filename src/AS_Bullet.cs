using UnityEngine;

/// <summary>
/// The shot: flies forward, looks ahead for what it will hit and tells its action preset about the
/// shot, the first thing seen, the target seen and the hit.
/// </summary>
public class AS_Bullet : MonoBehaviour {
	public int Damage=20;
	public float HitForce=2;
	public float Speed=100;//units per second
	public float Range=100;//how far ahead the bullet looks
	public float LifeTime=5;//seconds before it is gone
	public AS_ActionPreset ActionPreset;//set by whoever fires the bullet
	bool detected;
	float lastStep;
	
	void Start () {
		ActionPreset.Shoot(gameObject);
	}
	
	void Update () {
		float step=Speed*Time.deltaTime;
		RaycastHit hit;
		// Looks from where its last step began, so a target that ran onto the bullet is still hit.
		Vector3 from=transform.position-transform.forward*lastStep;
		if(Physics.Raycast(from,transform.forward,out hit,lastStep+Range)){
			AS_BulletHiter target=hit.collider.GetComponent<AS_BulletHiter>();
			if(!detected){
				detected=true;
				ActionPreset.FirstDetected(this,target,hit.point);
			}
			if(target)
				ActionPreset.TargetDetected(this,target,hit.point);
			if(hit.distance<=lastStep+step){//reached this frame
				if(target){
					ActionPreset.TargetHited(this,target,hit.point);
					target.OnHit(hit,this);
				}
				Destroy(gameObject);
				return;
			}
		}
		transform.position+=transform.forward*step;
		lastStep=step;
		LifeTime-=Time.deltaTime;
		if(LifeTime<=0)
			Destroy(gameObject);
	}
}

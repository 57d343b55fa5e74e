/*
 * Drives a hunted animal's reactions. Each frame, while idle and alive, a Player-tagged collider
 * within 20 units makes it either run (toward or away from the player, per
 * shouldMoveTowardsPlayer) or play a horn attack in place, and stopNOw returns it to idle 3
 * seconds later. OnHit counts hits: the second one kills it, updates the player's resultScript
 * tallies and destroys the object 3 seconds on, while the first triggers the same attack.
 */
using UnityEngine;

public class Hit_Body_Animal : AS_BulletHiter {
	
	public bool live;
	public bool run;
	public bool attack;
	public Animation anim;
	public GameObject playerObject;
	public bool shouldMoveTowardsPlayer;
	public int numberOfHit;
	
	void Start () {
		live = true;
		run = false;
		attack = false;
		numberOfHit = 0;
		anim = transform.root.gameObject.GetComponent<Animation>();
		// The body stays kinematic while idle or attacking; only running turns physics on.
		rigidbody.isKinematic = true;
	}
	
	void Update () {
		Collider[] hitColliders = Physics.OverlapSphere(transform.position, 20);
		if(run== false&& attack==false && live==true){
		foreach(Collider col in hitColliders){
			if(col.gameObject.tag=="Player" && run==false){

				// Random.Range with ints excludes the upper bound, so this yields 1 or 2, an even
				// split between running and attacking.
				if(Random.Range(1,3)==1){ 

				Vector3 toPlayer = playerObject.transform.position-transform.position;
				run = true;
				rigidbody.isKinematic = false;
					if(shouldMoveTowardsPlayer){
						transform.rotation = Quaternion.LookRotation(toPlayer);
					}else{
						transform.rotation = Quaternion.LookRotation(-toPlayer);
					}
				anim.CrossFade("run");

					
				}else{


				attack = true;
				transform.LookAt(playerObject.transform.position);
				rigidbody.isKinematic = true;
				anim.CrossFade("hornAttack1");
				}
					Invoke("stopNOw", 3);
			}
		}
		}
		if(run==true&& live==true){
			
			if(shouldMoveTowardsPlayer){
				
				print("Coming");
				transform.LookAt(playerObject.transform.position);
			}
		transform.root.gameObject.transform.Translate (Vector3.forward * Time.deltaTime * 6.0f);
		}


		
	}
	
	public void stopNOw(){
		
		run = false;
		attack = false;
		// After death the rigidbody has been destroyed, so this guard keeps stopNOw from touching
		// it.
		if(live==true){
		rigidbody.isKinematic = true;
		anim.CrossFade("idle2");
		}
		
	}
	public void destroyNOw(){
		Destroy(gameObject);
	}
	
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) {
		
		if(live==true){
			numberOfHit++;
			if(numberOfHit==2){
			anim.CrossFade("death");
			Destroy(hit.collider);
			Destroy(rigidbody);
			playerObject.GetComponent<resultScript>().animalsLive--;
			playerObject.GetComponent<resultScript>().numberOfAnimalsDied ++;
			live=false;
			Invoke("destroyNOw", 3);

		}else{
		attack = true;
		transform.LookAt(playerObject.transform.position);
		rigidbody.isKinematic = true;
		anim.CrossFade("hornAttack1");
		Invoke("stopNOw", 3);

		}
		}
		AddAudio(hit.point);
	}
}

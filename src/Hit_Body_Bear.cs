/*
 * Bear variant of the hunted-animal behaviour. While idle and alive, it scans a 20-unit sphere
 * each frame. On finding a Player-tagged collider, it either runs toward or away from the player
 * at 6 units per second or does a claw attack in place, and stopNOw resets it to idle after 3
 * seconds. OnHit needs three hits to kill: hits one and two send it running, and the third plays
 * the death animation, updates the player's resultScript counters and removes the object 3 seconds
 * later.
 */
using UnityEngine;

public class Hit_Body_Bear : AS_BulletHiter {
	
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
		rigidbody.isKinematic = true;
	}
	
	void Update () {
		Collider[] hitColliders = Physics.OverlapSphere(transform.position, 20);
		if(run== false&& attack==false && live==true){
		foreach(Collider col in hitColliders){
			if(col.gameObject.tag=="Player" && run==false){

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
				anim.CrossFade("4LegsClawsAttackR");
				}
					Invoke("stopNOw", 3);
			}
		}
		}
		// Movement is applied to the root object along its own local forward; with
		// shouldMoveTowardsPlayer set, it re-aims at the player every frame.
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
		if(live==true){
		rigidbody.isKinematic = true;
		anim.CrossFade("idle2Legs");
		}
		
	}
	public void destroyNOw(){
		Destroy(gameObject);
	}
	
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) {
		
		if(live==true){
			numberOfHit++;
			if(numberOfHit==3){
			anim.CrossFade("4LegsDeath");
			Destroy(hit.collider);
			Destroy(rigidbody);
			playerObject.GetComponent<resultScript>().animalsLive--;
			playerObject.GetComponent<resultScript>().numberOfAnimalsDied ++;
			live=false;
			Invoke("destroyNOw", 3);
		}else{
		
		// A non-lethal hit turns the bear toward the player and sets it running for 3 seconds.
		run = true;
		rigidbody.isKinematic = false;
		transform.LookAt(playerObject.transform.position);
		anim.CrossFade("run");
		Invoke("stopNOw", 3);

		}
		}
		// AddAudio still plays after death, since it sits outside the live check.
		AddAudio(hit.point);
	}
}

/*
 * Fox variant that only runs: when it is idle and alive and a Player-tagged collider is within 20
 * units, it always sets run and plays run, stopping after 3 seconds via stopNOw. While running, it
 * moves its root forward at 6 units per second. The second hit kills it, updating the player's
 * resultScript counters and destroying the object 3 seconds later; the first hit turns it away
 * from the player and runs it for 4 seconds.
 */
using UnityEngine;

public class Hit_Body_Fox : AS_BulletHiter {
	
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

				// Both branches run; only the first turns the fox toward or away from the player.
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


				
				run = true;
				rigidbody.isKinematic = false;
				
				anim.CrossFade("run");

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
		if(live==true){
			print("Console");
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
		
		// Unlike the detection branch, this ignores shouldMoveTowardsPlayer and points straight
		// away from the player, though Update re-aims at the player each frame if that flag is
		// set.
		Vector3 toPlayer = playerObject.transform.position-transform.position;
				transform.rotation = Quaternion.LookRotation(-toPlayer);
		run = true;
		rigidbody.isKinematic = false;
		anim.CrossFade("run");
	Invoke("stopNOw", 4);
		}

		}
		AddAudio(hit.point);
	}
}

/*
 * Boar variant: detection, running and attacks work as in the other animal scripts, but it runs at
 * 7 units per second and dies on the second hit. Each frame while idle and alive, a Player-tagged
 * collider within 20 units picks, with equal odds, either a run toward or away from the player or
 * an in-place attack, and stopNOw returns it to idle after 3 seconds. Death decrements animalsLive
 * and increments numberOfAnimalsDied on the player's resultScript.
 */
using UnityEngine;

public class Hit_Body_Boar : AS_BulletHiter {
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
				anim.CrossFade("attack1");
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
		transform.root.gameObject.transform.Translate (Vector3.forward * Time.deltaTime * 7.0f);
		}


		
	}
	
	public void stopNOw(){
		
		run = false;
		attack = false;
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
			// A hit count of 1 takes the charge branch and a count of 2 is lethal; once live is
			// false, later hits only play audio.
			if(numberOfHit==2){
			anim.CrossFade("death");
			// Removing the struck collider and the rigidbody leaves the body to the death
			// animation until destroyNOw runs.
			Destroy(hit.collider);
			Destroy(rigidbody);
			playerObject.GetComponent<resultScript>().animalsLive--;
			playerObject.GetComponent<resultScript>().numberOfAnimalsDied ++;
			live=false;
			Invoke("destroyNOw", 3);
		}else{
		
		// After the first hit the boar charges the player for 3 seconds.
		run = true;
		rigidbody.isKinematic = false;
		transform.LookAt(playerObject.transform.position);
		anim.CrossFade("run");
		Invoke("stopNOw", 3);

		}
		}
		AddAudio(hit.point);
	}
}

/*
 * Elephant variant with a move speed of 5 units per second and a three-hit death. While idle and
 * alive, it checks a 20-unit sphere every frame for a Player-tagged collider. At even odds it then
 * either sets run with the tusk-attack animation and turns toward or away from the player, or
 * stays kinematic, faces the player and plays amble. stopNOw clears run and attack after 3
 * seconds; the third hit plays death, updates resultScript on the player and destroys the object 3
 * seconds later.
 */
using UnityEngine;

public class Hit_Body_Elephant : AS_BulletHiter {
	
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
		// Only an idle, living elephant reacts, so a pending stopNOw must clear run or attack
		// before the next detection.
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
				anim.CrossFade("ambleTuskAttack");

					
				}else{


				attack = true;
				transform.LookAt(playerObject.transform.position);
				rigidbody.isKinematic = true;
				anim.CrossFade("amble");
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
		transform.root.gameObject.transform.Translate (Vector3.forward * Time.deltaTime * 5.0f);
		}


		
	}
	
	public void stopNOw(){
		
		run = false;
		attack = false;
		// This is skipped after death because the rigidbody has been destroyed by then.
		if(live==true){
		rigidbody.isKinematic = true;
		anim.CrossFade("idleLookAround");
		}
		
	}
	public void destroyNOw(){
		Destroy(gameObject);
	}
	
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) {
		
		if(live==true){
			numberOfHit++;
			if(numberOfHit==3){
			anim.CrossFade("death");
			Destroy(hit.collider);
			Destroy(rigidbody);
			playerObject.GetComponent<resultScript>().animalsLive--;
			playerObject.GetComponent<resultScript>().numberOfAnimalsDied ++;
			live=false;
			Invoke("destroyNOw", 3);
		}else{
		
		// A non-lethal hit starts a 3-second charge toward the player.
		run = true;
		rigidbody.isKinematic = false;
		transform.LookAt(playerObject.transform.position);
		anim.CrossFade("ambleTuskAttack");
		Invoke("stopNOw", 3);

		}
		}
		AddAudio(hit.point);
	}
}

/*
 * Each frame, a living, idle hippo scans a 20-unit sphere and, when a Player-tagged collider is
 * inside, picks at even odds between running toward or away from the player and attacking; stopNOw
 * then returns it to idle1 after 3 seconds. Running moves the root forward at 6 units per second.
 * On a lethal hit it plays death, strips its collider and rigidbody, decrements animalsLive and
 * increments numberOfAnimalsDied on the player's resultScript, and destroys itself 3 seconds
 * later.
 */
using UnityEngine;

/// <summary>
/// Hippo version: dies on the third hit; the attack branch bites in place.
/// </summary>
public class Hit_Body_Hippo : AS_BulletHiter {
	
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
				anim.CrossFade("bite");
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
		rigidbody.isKinematic = true;
		anim.CrossFade("idle1");
		}
		
	}
	public void destroyNOw(){
		Destroy(gameObject);
	}
	
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) {
		
		if(live==true){
			// With the threshold at 3, hits one and two take the running branch; no hit after
			// death changes the count.
			numberOfHit++;
			if(numberOfHit==3){
			anim.CrossFade("death");
			Destroy(hit.collider);
			Destroy(rigidbody);
			// Both counters are read from playerObject, which must carry a resultScript component.
			playerObject.GetComponent<resultScript>().animalsLive--;
			playerObject.GetComponent<resultScript>().numberOfAnimalsDied ++;
			live=false;
			Invoke("destroyNOw", 3);
		}else{
		
		// A non-lethal hit sets the hippo running at the player for 3 seconds.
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

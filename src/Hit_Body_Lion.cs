/*
 * Makes a lion react to the player and to bullets through the live, run and attack flags. Update
 * watches for a Player-tagged collider within 20 units and, while idle, randomly chooses a run or
 * a roar. stopNOw ends either one after three seconds. OnHit makes the first hit start a run and
 * the second kill the lion.
 */
using UnityEngine;

public class Hit_Body_Lion : AS_BulletHiter
{
	public bool live;
	public bool run;
	public bool attack;
	public Animation anim;
	public GameObject playerObject;
	public bool shouldMoveTowardsPlayer;
	public int numberOfHit;
	void Start() 
	{
		live = true;
		run = false;
		attack = false;
		numberOfHit = 0;
		anim = transform.root.gameObject.GetComponent<Animation>();
		rigidbody.isKinematic = true;
		
	}
	
	void Update() 
	{
		
		Collider[] colliders = Physics.OverlapSphere(transform.position, 20);
		if(!run && !attack && live)
		{
			foreach (Collider theCollider in colliders) 
			{
				if(theCollider.gameObject.tag == "Player")
				{
					if(!run)
					{
						// Integer Random.Range excludes 3, so this is an even chance of running
						// rather than roaring.
						if(Random.Range(1, 3) == 1)
						{
							Vector3 toPlayer = playerObject.transform.position - transform.position;
							run = true;
							rigidbody.isKinematic = false;
							if(shouldMoveTowardsPlayer)
								transform.rotation = Quaternion.LookRotation(toPlayer);
							else
								transform.rotation = Quaternion.LookRotation(-toPlayer);
							anim.CrossFade("run");
	
						}
						else
						{
							attack = true;
							transform.LookAt(playerObject.transform.position);
							rigidbody.isKinematic = true;
							anim.CrossFade("roar");
	
						}
					Invoke("stopNOw", 3);
	
					}
				}
			}
		}
		if(run && live)
		{
			if(shouldMoveTowardsPlayer)
			{
				Debug.Log("Coming");
				transform.LookAt(playerObject.transform.position);
			}
			// Moves the root 6 units per second along its local forward axis for as long as run
			// holds.
			transform.root.gameObject.transform.Translate(Vector3.forward*Time.deltaTime*6);
		}
	}
	
	public void stopNOw()
	{
		run = false;
		attack = false;
		if(live)
		{
			rigidbody.isKinematic = true;
	
			anim.CrossFade("idle");
		}
	}
	
	public void destroyNOw()
	{
		Destroy(gameObject);
	}
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) 
	{
		if(live)
		{
			numberOfHit ++;
			// Once live is false, later hits only play audio.
			if(numberOfHit == 2)
			{
				anim.CrossFade("death");
				Destroy(hit.collider);
				Destroy(rigidbody);
	            // Each death lowers animalsLive and raises numberOfAnimalsDied on the player's
	            // resultScript.
	            playerObject.GetComponent<resultScript>().animalsLive --;
	            playerObject.GetComponent<resultScript>().numberOfAnimalsDied ++;
				live = false;
				
	            Invoke("destroyNOw", 3);			
			}
			else
			{
				
				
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

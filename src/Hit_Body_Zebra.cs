/*
 * Makes a zebra flee rather than fight: within 20 units of a Player-tagged collider, an idle zebra
 * always gallops, and stopNOw halts it after three seconds. It has no attack branch, so attack
 * stays false. A non-fatal hit turns it away from the player before it gallops. It dies on the
 * second hit.
 */
using UnityEngine;

public class Hit_Body_Zebra : AS_BulletHiter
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
						// Both outcomes gallop. The first faces toward the player only when
						// shouldMoveTowardsPlayer is set; the second always faces away.
						if(Random.Range(1, 3) == 1)
						{
							Vector3 toPlayer = playerObject.transform.position - transform.position;
							run = true;
							rigidbody.isKinematic = false;
							if(shouldMoveTowardsPlayer)
								transform.rotation = Quaternion.LookRotation(toPlayer);
							else
								transform.rotation = Quaternion.LookRotation(-toPlayer);
							anim.CrossFade("galop");
	
						}
						else
						{
							Vector3 toPlayer = playerObject.transform.position - transform.position;
							run = true;
							

							// Negating the vector points the zebra away. With the player at
							// (0,0,4) relative to it, the zebra turns to face (0,0,-1).
							transform.rotation = Quaternion.LookRotation(-toPlayer);
							rigidbody.isKinematic = false;
							anim.CrossFade("galop");
	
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
			// Moves 5 units per second along the root's forward axis.
			transform.root.gameObject.transform.Translate(Vector3.forward*Time.deltaTime*5);
		}
	}
	
	public void stopNOw()
	{
		run = false;
		attack = false;
		if(live)
		{
			Debug.Log("Zebra Coming");
			rigidbody.isKinematic = true;
	
			anim.CrossFade("idleBreathe");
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
			if(numberOfHit == 2)
			{
				anim.CrossFade("death");
				Destroy(hit.collider);
				Destroy(rigidbody);
	            // Shared counters on the player's resultScript track the remaining and the killed
	            // animals.
	            playerObject.GetComponent<resultScript>().animalsLive --;
	            playerObject.GetComponent<resultScript>().numberOfAnimalsDied ++;
				live = false;
				
	            Invoke("destroyNOw", 3);			
			}
			else
			{
				// A non-fatal hit sends it galloping away; stopNOw settles it after 3 seconds.
				Vector3 toPlayer = playerObject.transform.position - transform.position;
				transform.rotation = Quaternion.LookRotation(-toPlayer);

	            run = true;
				rigidbody.isKinematic = false;
				anim.CrossFade("galop");
	            Invoke("stopNOw", 3);
			}
		}
		AddAudio(hit.point);
	}
}

/*
 * Runs a wolf with the same live, run and attack flags as the other animals. On seeing a
 * Player-tagged collider within 20 units, an idle wolf either charges with runBite or bites in
 * place, and stopNOw settles it after three seconds. It moves at 7 units per second and dies on
 * the second hit.
 */
using UnityEngine;

public class Hit_Body_Wolf : AS_BulletHiter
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
		// Kinematic is switched off only while running, so the body is physics-driven just during
		// a run.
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
						if(Random.Range(1, 3) == 1)
						{
							Vector3 toPlayer = playerObject.transform.position - transform.position;
							run = true;
							rigidbody.isKinematic = false;
							// With shouldMoveTowardsPlayer false, the wolf faces directly away and
							// flees instead.
							if(shouldMoveTowardsPlayer)
								transform.rotation = Quaternion.LookRotation(toPlayer);
							else
								transform.rotation = Quaternion.LookRotation(-toPlayer);
							anim.CrossFade("runBite");
	
						}
						else
						{
							attack = true;
							transform.LookAt(playerObject.transform.position);
							rigidbody.isKinematic = true;
							anim.CrossFade("standBite");
	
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
				// Turning to the player every frame makes the charge follow a moving player.
				transform.LookAt(playerObject.transform.position);
			}
			transform.root.gameObject.transform.Translate(Vector3.forward*Time.deltaTime*7);
		}
	}
	
	public void stopNOw()
	{
		run = false;
		attack = false;
		if(live)
		{
			rigidbody.isKinematic = true;
	
			anim.CrossFade("idleNormal");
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
				// Removing the struck collider and the rigidbody takes the dying body out of
				// raycasts and physics.
				Destroy(hit.collider);
				Destroy(rigidbody);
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
				anim.CrossFade("runBite");
				Invoke("stopNOw", 3);
			}
		}
		AddAudio(hit.point);
	}
}

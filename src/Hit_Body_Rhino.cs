/*
 * Gives a rhino the same flag-driven behaviour. Within 20 units of a Player-tagged collider, an
 * idle rhino either runs or plays its attack clip, and stopNOw returns it to idle after three
 * seconds. It differs in its clip names, its speed of 5 units per second, and needing three hits
 * to die.
 */
using UnityEngine;

public class Hit_Body_Rhino : AS_BulletHiter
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
		// Starts kinematic so physics leaves it in place until a run or a hit turns that off.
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
							anim.CrossFade("2HitAttack");
	
						}
					// Each reaction schedules one stopNOw, which clears both run and attack so
					// Update can roll again.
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
			transform.root.gameObject.transform.Translate(Vector3.forward*Time.deltaTime*5);

		}
	}
	
	public void stopNOw()
	{
		run = false;
		attack = false;
		if(live)
		{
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
			// Three hits kill; each of the first two restarts a three-second run toward where the
			// player stands.
			if(numberOfHit == 3)
			{
				anim.CrossFade("death");
				Destroy(hit.collider);
				Destroy(rigidbody);
	            playerObject.GetComponent<resultScript>().animalsLive --;
	            playerObject.GetComponent<resultScript>().numberOfAnimalsDied ++;
				live = false;
				
	            // destroyNOw removes this component's object three seconds later.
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

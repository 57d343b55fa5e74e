using UnityEngine;

/// <summary>
/// Health of a character, kept on its root. At zero its dead body for the kind of hit takes its
/// place, and the action cameras on the character turn to the dead body.
/// </summary>
public class Status : MonoBehaviour {
	public int Health=100;
	public GameObject[] DeadBodies=new GameObject[0];//ragdolls carrying AS_RagdollReplace, by hit kind: 0 and 1 body, 2 head
	
	public void ApplyDamage(int damage,Vector3 force,int kind){
		if(Health<=0){//already dead
			return;
		}
		Health-=damage;
		if(Health<=0)
			Dead(force,kind);
	}
	
	void Dead(Vector3 force,int kind){
		if(kind<DeadBodies.Length&&DeadBodies[kind]){
			GameObject body=(GameObject)Instantiate(DeadBodies[kind],transform.position,transform.rotation);
			if(body.GetComponent<Rigidbody>())
				body.GetComponent<Rigidbody>().AddForce(force);
			foreach(AS_ActionCamera cam in FindObjectsOfType(typeof(AS_ActionCamera))){
				if((cam.ObjectLookAt&&cam.ObjectLookAt.transform.root==transform)||(cam.ObjectFollowing&&cam.ObjectFollowing.transform.root==transform)){
					cam.ObjectLookAt=body;
					cam.ObjectFollowing=body;
				}
			}
		}
		Destroy(gameObject);
	}
}

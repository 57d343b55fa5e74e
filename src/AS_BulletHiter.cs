using UnityEngine;

/// <summary>
/// Base of every part a bullet can hit: knows the character it belongs to, plays the impact sound
/// and pushes the rigidbody that was hit.
/// </summary>
public class AS_BulletHiter : MonoBehaviour {
	public GameObject RootObject;//the character this part belongs to
	public AudioClip[] Sounds=new AudioClip[0];//impact sounds
	
	void Start () {
		if(!RootObject)
			RootObject=transform.root.gameObject;
	}
	
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) {
		if(hit.rigidbody && !hit.rigidbody.isKinematic)
			hit.rigidbody.AddForce(bullet.transform.forward*bullet.HitForce);//push it along the shot
	}
	
	public void AddAudio(Vector3 point) {
		if(Sounds.Length>0)
			AudioSource.PlayClipAtPoint(Sounds[Random.Range(0,Sounds.Length)],point);
	}
}

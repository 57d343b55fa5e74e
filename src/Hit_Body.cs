/*
 * Passes bullet damage and push force to the root's Status, plays impact audio, then runs base hit
 * handling.
 */
using UnityEngine;

public class Hit_Body : AS_BulletHiter {
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) {
		if(RootObject.GetComponent<Status>())
			RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage,bullet.transform.forward*bullet.HitForce,Random.Range(0,2));
		AddAudio(hit.point);
		base.OnHit(hit,bullet);
	}
}

/*
 * Defaults LootAtObject to the topmost object in the hierarchy when unset.
 */
using UnityEngine;

public class AS_RagdollReplace : MonoBehaviour {
	public GameObject LootAtObject;
	void Start () {
		if(LootAtObject==null)
			LootAtObject=transform.root.gameObject;
	}
}

using UnityEngine;

public class playerCheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//this will called when the trigger box touches the object
	void OnTriggerEnter(Collider other)
	{
			
		// Only colliders tagged Player are logged; anything else entering the trigger is ignored.
		if(other.tag=="Player")
		{
			
			Debug.Log("Yes Sensinggggggggggg");
	
}
		
	}
}

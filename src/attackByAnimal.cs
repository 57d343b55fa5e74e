using UnityEngine;
using Thinksquirrel.Utilities;
public class attackByAnimal : MonoBehaviour {

	public int timeSpent;
	public int numberOfAnimalsDied;	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Any collider tagged Enemy within 3 units of this object starts the death sequence.
		Collider[] hitColliders = Physics.OverlapSphere(transform.position, 3);
		foreach(Collider col in hitColliders){
			if(col.gameObject.tag == "Enemy"){
				CameraShake.ShakeAll(); 
				// Half-second delay lets the camera shake play before the scene changes.
				Invoke("loadDieScene",.5f);
			}
		}
	}
	
	public void loadDieScene(){ //actually it is player died scene
		// Needs a resultScript on this same GameObject.
		timeSpent = GetComponent<resultScript>().timeSpent;
		numberOfAnimalsDied = GetComponent<resultScript>().numberOfAnimalsDied;
		PlayerPrefs.SetInt("TimeSpent",timeSpent);
		PlayerPrefs.SetInt("AnimalsKilled",numberOfAnimalsDied);
		PlayerPrefs.Save();
		Application.LoadLevel("playerDied");
	}
}

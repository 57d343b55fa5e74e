using UnityEngine;

public class playerDieScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps the death scene on screen for two seconds before results.
		Invoke("callResult",2f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void callResult(){
		Application.LoadLevel("Result");
	}
}

using UnityEngine;
public class loadingScript : MonoBehaviour {
   //going in the game skin
	public GUISkin gameSkin;
 	// Use this for initialization
	void Start () {
          Application.LoadLevel(2);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI()
	{
		GUI.skin=gameSkin;

		// On a 1920x1080 screen, the 200x40 label starts at (860, 500).
		GUI.Label(new Rect(Screen.width/2 -100, Screen.height/2 -40, 200, 40), "LOADING... ");
		
	}
}

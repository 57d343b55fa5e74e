/*
 * Start reads the time and kill count that earlier scenes saved in PlayerPrefs, and each OnGUI
 * pass draws them centered above two buttons that load scene index 1 or 0.
 */
using UnityEngine;

public class finalResultScript : MonoBehaviour {

	public GUISkin gameSkin;
	public int timeSpent;
	public int animalsKilled;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a key that was never saved.
		timeSpent = PlayerPrefs.GetInt("TimeSpent");
		animalsKilled = PlayerPrefs.GetInt("AnimalsKilled");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () {

		GUI.skin = gameSkin;
		int buttonWidth = Screen.width/5;    // 20 percent size.  
		int buttonHeight = Screen.height/10;  //10 percent size. 
		GUI.Label(new Rect(Screen.width/2-200, Screen.height/2 - 40, 400, 60), "Total Time: "+ timeSpent+" Sec");
		GUI.Label(new Rect(Screen.width/2-200, Screen.height/2+30, 400, 60), "Total Animals Killed: "+ animalsKilled);
		
		// At 1920x1080 each button is 384x108, with tops at 752 and 914.
		if (GUI.Button (new Rect (Screen.width/2-buttonWidth/2, Screen.height/2+50+ (1.5f*buttonHeight), buttonWidth,buttonHeight), "HUNT AGAIN"))
		{
			Application.LoadLevel (1);
		}
		if (GUI.Button (new Rect (Screen.width/2-buttonWidth/2, Screen.height/2+50+ (3f*buttonHeight), buttonWidth,buttonHeight), "HOME"))
		{
			Application.LoadLevel (0);
		}
	}
}

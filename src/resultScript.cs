/*
 * Counts "Enemy"-tagged objects once at Start, shows time, kills and live count top-left, and when
 * the live count is zero saves time and kills to PlayerPrefs and loads "Result".
 */
using UnityEngine;

public class resultScript : MonoBehaviour {
	
	public GameObject[] animals;
	public int animalsLive;
	public int numberOfAnimalsDied;
	public GUISkin gameSkin;
	public int timeSpent;
	
	// Use this for initialization
	void Start () {		
		animals = GameObject.FindGameObjectsWithTag("Enemy");
		animalsLive = animals.Length;	
		Debug.Log("Live animals:"+ animalsLive);
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("Live animals:"+ animalsLive);
		// At zero, each frame schedules another call four seconds out.
		if(animalsLive == 0){
			Invoke("callResult",4f);
		}
	}
	
	public void callResult(){
		PlayerPrefs.SetInt("TimeSpent",timeSpent);
		PlayerPrefs.SetInt("AnimalsKilled",numberOfAnimalsDied);
		PlayerPrefs.Save();
		Application.LoadLevel("Result");
	}
	
	void OnGUI () {

    	GUI.skin = gameSkin;
		// callResult saves the truncated seconds set by the latest GUI pass.
		timeSpent = (int)Time.timeSinceLevelLoad;
		GUI.Label(new Rect(5, 5, 200, 40), "Time: "+ timeSpent+" Sec");
		GUI.Label(new Rect(5, 50, 200, 40), "Animals Killed: "+ numberOfAnimalsDied);
  		GUI.Label(new Rect(5, 95, 200, 40), "Animals Live: "+ animalsLive);
	}
	
}

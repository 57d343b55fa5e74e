/*
 * Shows the main menu: resets the time scale, preloads an interstitial ad, and draws three buttons
 * that load level 1 or open external pages.
 */
using UnityEngine;

public class homeScript : MonoBehaviour
{
    public GUISkin gameSkin;
	void Start () 
	{
        // Restores normal speed if an earlier scene changed timeScale.
        Time.timeScale = 1;
        AdmobAd.Instance().LoadInterstitialAd(false);
	
	}
	

	void Update ()
    {
	
	}
    void OnGUI()
    {
        // Buttons are a fifth of the screen wide and a tenth high. On a 1000×500 screen they sit
        // at x 700 and y 250, 315 and 380.
        int width = Screen.width / 5;
        int height = Screen.height / 10;
        GUI.skin = gameSkin;
        if (GUI.Button(new Rect(Screen.width - 1.5f * width, Screen.height - 5 * height, width, height), "PLAY"))
        {
            Application.LoadLevel(1);
        }
        if (GUI.Button(new Rect(Screen.width - 1.5f * width, Screen.height - 3.7f * height, width, height), "RATE US"))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.AfricanRhinoHunting");
        }
        if (GUI.Button(new Rect(Screen.width - 1.5f * width, Screen.height - 2.4f * height, width, height), "MORE GAMES"))
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }
    }

}

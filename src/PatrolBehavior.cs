using UnityEngine;

/// <summary>
/// Opens the menu's quit dialog on Escape: it records whether sound was on, turns it off, stops time
/// and hides the menu panel. ButtonListenerScript's "no" undoes this and "yes" quits.
/// </summary>
public class PatrolBehavior : MonoBehaviour {

	public static bool screen_Paused;
	public static bool lastState;
	public GameObject quitDialog;
	public GameObject menuPanel;

	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && !screen_Paused)
		{
			lastState = PlayerPrefs.GetString("SoundOnOff") == "ON";
			PlayerPrefs.SetString("SoundOnOff", "OFF");
			Time.timeScale = 0;
			screen_Paused = true;
			quitDialog.SetActive(true);
			menuPanel.SetActive(false);
		}
	}
}

/*
 * Runs the main menu, using the PlayerPrefs keys settingsUp and achUp as flags for the settings
 * and achievements panels. Buttons call LevelPrompt or closeAch to set those flags and to show or
 * hide menuSelect, and Update switches the panels on or off to match. Update also writes
 * hideBacking as 1 while menuSelect is inactive and 0 otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainPageButtons : MonoBehaviour {

	public bool settingsHit;
	public GameObject settingPromp;
	public GameObject menuSelect;
	public GameObject achScreen;




	void Start() {
		// Time.timeScale persists across scene loads, so it is reset to 1 here.
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("settingsUp", 0);
		PlayerPrefs.SetInt ("achUp", 0);
	}
	void Update () {
		if (PlayerPrefs.GetInt ("settingsUp") == 0){
			settingPromp.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("settingsUp") == 1){
			settingPromp.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("achUp") == 0){
			achScreen.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("achUp") == 1){
			achScreen.SetActive (true);
		}

		if (menuSelect.activeInHierarchy == false){
			PlayerPrefs.SetInt ("hideBacking", 1);
		}
		else {
			PlayerPrefs.SetInt ("hideBacking", 0);
		}
	}

	/// <summary>
	/// choice 0 opens achievements, 1 opens settings, and any other value closes both and shows the
	/// menu.
	/// </summary>
	public void LevelPrompt (int choice) {
		switch (choice) {
		case 0:
			PlayerPrefs.SetInt ("achUp", 1);
			PlayerPrefs.SetInt ("settingsUp", 0);
			menuSelect.SetActive (false);
			break;
		case 1:
			PlayerPrefs.SetInt ("settingsUp", 1);
			PlayerPrefs.SetInt ("achUp", 0);
			menuSelect.SetActive (false);
			break;
		default:
			PlayerPrefs.SetInt ("settingsUp", 0);
			PlayerPrefs.SetInt ("achUp", 0);
			menuSelect.SetActive (true);
			break;
		}
	}
	
	public void closeAch () {
		PlayerPrefs.SetInt ("achUp", 0);
		menuSelect.SetActive (true);
		}
	
	public void exitGame () {
				Application.Quit ();
		}
}

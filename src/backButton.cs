using UnityEngine;

public class backButton : MonoBehaviour {
	
	// this script is attached to the back button on about screen of main menu
	// it manages the turning off of the about 2d sheet
	// turns on the level sheet for playing scenes on mian page

	public GameObject getCamForRayHit;
	public GameObject displayMenu;
	public GameObject aboutPanel;

	
	/// <summary>
	/// Resets both panel prefs to 0 so the next about or settings press opens its panel again
	/// rather than closing it.
	/// </summary>
	public void backMain(){
		aboutPanel.SetActive(false);							//turn off about panel
		PlayerPrefs.SetInt("aboutON", 0);						//turn off player prefs for about panel
		PlayerPrefs.SetInt("settingsUp", 0);					//turn off player prefs for settings panel
		// Both mainPageButtons and cameraRayHit must be on getCamForRayHit or these calls will
		// throw.
		getCamForRayHit.GetComponent<mainPageButtons>().settingsHit = false;
		getCamForRayHit.GetComponent<cameraRayHit>().turnBlack();
		displayMenu.SetActive(true);	
	}

}

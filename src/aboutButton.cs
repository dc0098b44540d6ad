using UnityEngine;
using UnityEngine.UI;

public class aboutButton : MonoBehaviour {

	public GameObject findCamControl; //find main camera
	public GameObject aboutDisplay; //find the panel to switch on/off

	//when pressed - add 1 to  setting called 'aboutON' - 0 being off
	//if 'aboutON' == 1 then active display panel
	//else set active to false on panel 
	public void aboutOpen(){
        // Clears the camera's last hit so the same press is not handled again.
        findCamControl.GetComponent<cameraRayHit>().selected = null; //clear my last button hit
		
		// Toggles between 0 and 1; a missing key reads as 0, so the first press opens the panel.
		if(PlayerPrefs.GetInt("aboutON") == 1){
			PlayerPrefs.SetInt("aboutON", 0);
		}else{
			PlayerPrefs.SetInt("aboutON", 1);
		}

			if(PlayerPrefs.GetInt("aboutON") == 1){
				aboutDisplay.SetActive(true);
			}else{
				aboutDisplay.SetActive(false);
			}
	}


}

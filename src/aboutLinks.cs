using UnityEngine;

public class aboutLinks : MonoBehaviour {

	// links at the about screen main menu
	
	public void clickBCS(){ 								//open url browser link to the studio's Facebook page 
		// Opens the page in the system browser.
		Application.OpenURL("http://www.facebook.com/melberex");
	}

}

/*
 * Button handler: activates the level sheet and deactivates closeSheet.
 */
using UnityEngine;

public class OpenLevelList : MonoBehaviour {

	public GameObject lvlSheet;
	public GameObject closeSheet;

	public void launchSheet(){
		lvlSheet.SetActive(true);
		closeSheet.SetActive(false);
	}

}

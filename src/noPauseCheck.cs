/*
 * Mirrors gameControl.letPause onto the pause button each frame, so the button is clickable only
 * while the game control allows pausing.
 */
using UnityEngine;
using UnityEngine.UI;

public class noPauseCheck : MonoBehaviour {
	public GameObject findSysCon;
	public bool pauseAble;
	public GameObject grabPauseButt;

	void Update () {
		pauseAble = findSysCon.GetComponent<gameControl> ().letPause;
		if (pauseAble == true) {
			grabPauseButt.GetComponent<Button>().interactable = true;
		}	
		
		if (pauseAble == false) {
					grabPauseButt.GetComponent<Button>().interactable = false;
		}
	}
}

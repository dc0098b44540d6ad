/*
 * Applies the saved sound settings each frame: musicOn 0 turns the level music object on and any
 * other value turns it off, and effectsON 0 enables the effects AudioSource. Keys never saved read
 * as 0, so both default to on.
 */
using UnityEngine;
using UnityEngine.UI;

public class settingPage : MonoBehaviour {
	public GameObject optCall;
	public bool musicIsOn = true;
	public bool myOptionsHit;
	public GameObject theLvlMusicObj;
	public GameObject gameEffects;

	void Start() {

		myOptionsHit = false;

	}


	void Update () {

	if (PlayerPrefs.GetInt ("musicOn") == 0)
		{
		theLvlMusicObj.SetActive (true);
		}
	
	else
		{
		theLvlMusicObj.SetActive (false);
		}

	// Scenes with no effects object leave gameEffects unset and skip this part.
	if (gameEffects != null) {
			if (PlayerPrefs.GetInt ("effectsON") == 0) {
				gameEffects.audio.enabled = true;
			} else {
				gameEffects.audio.enabled = false;
			}
		}
	}
}

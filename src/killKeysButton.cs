/*
 * Erases every saved PlayerPrefs value, sets settingsUp to 1, and reloads scene index 0.
 */
using UnityEngine;

public class killKeysButton : MonoBehaviour {

	public void killAllKeys() {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt ("settingsUp", 1);
		Application.LoadLevel (0);
	}
}

/*
 * Enables the child Button only while PlayerPrefs holds the key named by unlockLvlText; any stored
 * value counts, and deleting all data locks it again.
 */
using UnityEngine;

public class unlockButton : MonoBehaviour {
	public string unlockLvlText;

	void Start () {

		gameObject.GetComponentInChildren<UnityEngine.UI.Button>().interactable = false;
	}

	void Update () {
		if (PlayerPrefs.HasKey (unlockLvlText)) {
						gameObject.GetComponentInChildren<UnityEngine.UI.Button> ().interactable = true;
				} else {
						gameObject.GetComponentInChildren<UnityEngine.UI.Button> ().interactable = false;
				}

	}


}

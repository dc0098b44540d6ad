/*
 * Shows "Most Points: N", where N is the PlayerPrefs value under the key named by
 * currentLevelOn.whatsName, read on each enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class showHighEnd : MonoBehaviour {
	public int showHigh;
	public string showingScores;
	public Text useText;
	public GameObject findMylvl;
	public string gettingLvl;
	
	
	void OnEnable () {
		gettingLvl = findMylvl.GetComponent<currentLevelOn> ().whatsName;
	}

	void Update () {
		useText = gameObject.GetComponentInChildren<Text> ();
		showHigh = PlayerPrefs.GetInt (gettingLvl);
		// The text uses the string built on the previous frame.
		useText.text = showingScores;
		showingScores = "Most Points: " + showHigh;
	}
}

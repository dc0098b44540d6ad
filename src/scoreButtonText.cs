/*
 * Labels a level button as "best / value": best is the saved value under lvl+pickingLvlHigh, and
 * value is the saved value under L+pickL.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoreButtonText : MonoBehaviour {
	public int showHigh;
	public string showingScores;
	public Text useText;
	public string pickingLvlHigh;
	public string pickL;


	void Update () {
		useText = gameObject.GetComponentInChildren<Text> ();
		showHigh = PlayerPrefs.GetInt ("lvl" + pickingLvlHigh);
		// The text gets the string built on the previous frame, and a missing key shows as 0.
		useText.text = showingScores;
		showingScores = "" + showHigh + " / " + PlayerPrefs.GetInt ("L" + pickL);
	}
}

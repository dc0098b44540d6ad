/*
 * Shows the run's gamePOINTS against the level's hitScore as "points / hitScore"; hitScore is read
 * on each enable and points every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoreEnd : MonoBehaviour {
	public int showHigh;
	public string showingScores;
	public Text useText;
	public int minScoreShow;
	public GameObject findMylvl;
	public GameObject putSyscon;
	public string gettingLvl;


    void OnEnable () {
        minScoreShow = findMylvl.GetComponent<currentLevelOn> ().hitScore;	
    }

	void Update () {
		useText = gameObject.GetComponentInChildren<Text> ();
		showHigh = putSyscon.GetComponent<gameControl> ().gamePOINTS;
		// This assignment comes before the rebuild, so the text shows the previous frame's string.
		useText.text = showingScores;
		showingScores = "" + showHigh + " / " + minScoreShow;
	}
}

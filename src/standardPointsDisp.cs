/*
 * Shows a level's hitScore from currentLevelOn in the child Text, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;


//Changes level points on level select
public class standardPointsDisp : MonoBehaviour {
	public GameObject fetchMyMinScore;
	public int dispRealPoints;
	public Text showMinScoreTxt;
	public string setDisp;

	void Update () {
				dispRealPoints = fetchMyMinScore.GetComponent<currentLevelOn> ().hitScore;

				showMinScoreTxt = gameObject.GetComponentInChildren<Text> ();
				// The text receives last frame's string before setDisp is rebuilt, so a change
				// appears one frame later.
				showMinScoreTxt.text = setDisp;
				setDisp = "" + dispRealPoints;
		}
}

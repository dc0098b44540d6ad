/*
 * Shows a level's time limit as a whole number in the child Text, one frame behind the source
 * value.
 */
using UnityEngine;
using UnityEngine.UI;

public class standardTimeDisp : MonoBehaviour {
	public GameObject fetchMyPoints;
	public int dispTime;
	public Text showTimeTxt;
	public string setDisp;
	
	void Update () {
		// The int cast drops the fraction, so 45.7 shows as 45.
		dispTime = (int)fetchMyPoints.GetComponent<currentLevelOn> ().timeForLevel;
		
		showTimeTxt = gameObject.GetComponentInChildren<Text> ();
		showTimeTxt.text = setDisp;
		setDisp = "" + dispTime;
	}
}

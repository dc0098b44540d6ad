/*
 * Shows the current level's hitScore and timeForLevel from currentLevelOn, refreshing both texts
 * each frame; a time of 45 reads "45 sec".
 */
using UnityEngine;
using UnityEngine.UI;

public class minScoreText : MonoBehaviour {
	public GameObject grabLvl;
	public Text goalNumber;
	public Text goalTime;
	public float fetchTime;
	public int fetchPoints;

	void Update () {
		fetchPoints = grabLvl.GetComponent<currentLevelOn> ().hitScore;
		fetchTime = grabLvl.GetComponent<currentLevelOn> ().timeForLevel;

		goalNumber.text = "" + fetchPoints;
		goalTime.text = "" + fetchTime + " sec";
	}
}

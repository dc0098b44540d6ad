/*
 * Fills a child Image with the ratio of gameControl.currentTimeI to the level's timeForLevel, so
 * 30 of 60 gives a fill of 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeShow : MonoBehaviour {
	public int runningTime;
	public int fixedBaseTime;
	public float timebar;
	public GameObject curLvlStats;
	public GameObject putSysIn;


	void Start () {
	
	}

	void Update () {
		runningTime = putSysIn.GetComponent<gameControl> ().currentTimeI;
		// The cast drops any fraction of timeForLevel before the division.
		fixedBaseTime = (int)curLvlStats.GetComponent<currentLevelOn> ().timeForLevel;

		timebar = (float)runningTime / (float)fixedBaseTime;

		gameObject.GetComponentInChildren<Image> ().fillAmount = timebar;
	}
}

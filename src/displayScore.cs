using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills a bar with score divided by required score; no clamp, so it goes past 1 or below 0.
/// </summary>
public class displayScore : MonoBehaviour {
    // get the level/numbers from the main control system
    int useGamePoints;
    int usePointsNeed;
    // the amount that was percentage done of level/number of items needed
    public float percentDone;

    // the name of the center system control to grab
    public GameObject putSysControl;
	
	// Update is called once per frame
	void Update () {
        useGamePoints = putSysControl.GetComponent<gameControl>().gamePOINTS;
        usePointsNeed = putSysControl.GetComponent<gameControl>().scoreNeed;
        // percent done is the level/score needed for
        percentDone = ((float)useGamePoints / (float)usePointsNeed);
        // update the bar from 0 to 1 based on percent
        // attach that integer to our image -- imageName.fillAmount - number inbetween 0 and 1
        gameObject.GetComponentInChildren<Image>().fillAmount = percentDone;
	}
}

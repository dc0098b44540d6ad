/*
 * Rotates a tip line. Start shows an opening message, and a coroutine waits 8 seconds, picks a
 * random tip and then starts itself again, so a new tip appears every 8 seconds while the object
 * lives. Update copies currentTip into tipText each frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class tipScript : MonoBehaviour {
	public Text tipText;
	public string currentTip;
	public int whatTip;

	void Start () {
		StartCoroutine(runTip());
		// This runs after StartCoroutine, but the coroutine waits 8 seconds before changing
		// currentTip, so this message is shown first.
		currentTip = "You will find very valuable tips in this area every 8 seconds!";
	}

	void Update () {
	 tipText.text = "" + currentTip;
	}

	IEnumerator runTip () {
		yield return new WaitForSeconds (8);
		// The integer overload excludes the upper bound, which gives 0 to 12, one value for each
		// case below.
		whatTip = UnityEngine.Random.Range (0, 13);
		switchTips ();
		// Each run starts the next before it ends, keeping one pending wait; each outside call to
		// restartTip adds another chain.
		restartTip();
	}

	public void restartTip () {
		StartCoroutine(runTip());
	}

	public void switchTips () {
		switch (whatTip) {
		case 0:
			currentTip = "Tips: A warning sound will go off right before a bonus cube appears!";
			break;
		case 1:
			currentTip = "Tips: There is a green pause button to the top left on every level...";
			break;
		case 2:
			currentTip = "Tips: The red bonus cube that appears in the game will give you 3500 points!";
			break;
		case 3:
			currentTip = "Tips: A random bonus cube will appear at a random time, once per level!";
			break;
		case 4:
			currentTip = "Tips: With every 10 correct picks in a row you get an extra 700 points!";
			break;
		case 5:
			currentTip = "Tips: Pick the right match instead of going too fast, wrong picks hurt more!";
			break;
		case 6:
			currentTip = "Tips: The green bonus cube that appears gives you +15 seconds on the clock!";
			break;
		case 7:
			currentTip = "Tips: Clicking Delete All Data in the main settings will wipe all saved data!";
			break;
		case 8:
			currentTip = "Tips: Achivements are only calculated and added if you pass the level your on!";
			break;
		case 9:
			currentTip = "Tips: Did you know that only one person made this entire game?";
			break;
		case 10:
			currentTip = "Tips: If you get 10 correct matches in a row, the (x2) multipiler takes effect!";
			break;
		case 11:
			currentTip = "Tips: Making a wrong pick will drop your (x2) multipiler, choose wisely!";
			break;
		case 12:
			currentTip = "Tips: Did you know it took 2 years to develop Split Second?";
			break;
		// This case is reached only when whatTip is outside 0 to 12, such as a value set in the
		// inspector before an outside call to switchTips.
		default:
			currentTip = "Tip: Playing too many games on your phone can kill your battery fast!";
			break;
		}
	}
}

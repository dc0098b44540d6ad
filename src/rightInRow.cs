/*
 * Copies gameControl.yesRight into rightRowText each frame, so the shown number trails the game
 * control by at most one frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class rightInRow : MonoBehaviour {
	public int rightRow;
	public Text rightRowText;
	public GameObject putSysCon;


	void Update () {
		rightRow = putSysCon.GetComponent<gameControl> ().yesRight;
		rightRowText.text = "" + rightRow;
	}
}

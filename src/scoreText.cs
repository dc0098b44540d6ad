/*
 * Shows gameControl.gamePOINTS in a legacy GUIText and colours it by progress toward scoreNeed.
 */
using UnityEngine;

public class scoreText : MonoBehaviour {
	public GameObject putCamCount;
	
	void Start () {
		guiText.color = Color.red;
	}

	void Update () {
		guiText.text = "" + putCamCount.GetComponent<gameControl>().gamePOINTS;

		// Later checks override earlier ones. With scoreNeed 1000, 200 is yellow, 600 white and
		// 1000 green; between 250 and 500 the colour from the previous frame stays.
		if (putCamCount.GetComponent<gameControl> ().gamePOINTS <= (putCamCount.GetComponent<gameControl>().scoreNeed / 4)) {
				guiText.color = Color.yellow;
		}

		if (putCamCount.GetComponent<gameControl> ().gamePOINTS >= (putCamCount.GetComponent<gameControl>().scoreNeed / 2)) {
				guiText.color = Color.white;
		}

		if (putCamCount.GetComponent<gameControl> ().gamePOINTS >= putCamCount.GetComponent<gameControl>().scoreNeed) {
			guiText.color = Color.green;
		}
	}
}

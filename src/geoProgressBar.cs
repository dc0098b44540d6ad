/*
 * Drives an Image's fill from the saved geoGrand total each frame: the bar is empty below
 * maxTotalRight, otherwise the fill is geoGrand / dividedBy / divideMod.
 */
using UnityEngine;
using UnityEngine.UI;

public class geoProgressBar : MonoBehaviour {
	public int maxTotalRight;
	public int showLifeRight;
	public int dividedBy;
	public float fillAmounts;
	public float divideMod;

	void Update () {
		showLifeRight = PlayerPrefs.GetInt ("geoGrand");
		if (PlayerPrefs.GetInt ("geoGrand") >= maxTotalRight) {
			// Example: geoGrand 500, dividedBy 100 and divideMod 10 give 5, then a fill of 0.5.
			fillAmounts = (float) PlayerPrefs.GetInt ("geoGrand") / (float) dividedBy;
			gameObject.GetComponent<Image> ().fillAmount = fillAmounts / divideMod;
		} else {
			fillAmounts = 0;
			gameObject.GetComponent<Image> ().fillAmount = fillAmounts;
		}
	}
}

/*
 * Fills an Image from the saved GrandTotal each frame: zero until GrandTotal reaches
 * maxTotalRight, then GrandTotal / dividedBy / divideMod.
 */
using UnityEngine;
using UnityEngine.UI;

public class progressBar : MonoBehaviour {
	
	public int maxTotalRight;
	public int showLifeRight;
	public int dividedBy;
	public float fillAmounts;
	public float divideMod;
	// Update is called once per frame
	void Update () {
		showLifeRight = PlayerPrefs.GetInt ("GrandTotal");
		if (PlayerPrefs.GetInt ("GrandTotal") >= maxTotalRight) {
			        // Example: GrandTotal 3000, dividedBy 1000 and divideMod 5 give 3, then a fill
			        // of 0.6.
			        fillAmounts = (float) PlayerPrefs.GetInt ("GrandTotal") / (float) dividedBy;
					gameObject.GetComponent<Image> ().fillAmount = fillAmounts / divideMod;
		} else {
			fillAmounts = 0;
			gameObject.GetComponent<Image> ().fillAmount = fillAmounts;
		}
	}
}

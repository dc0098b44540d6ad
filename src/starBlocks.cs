/*
 * Chooses a zero-to-three block sprite by comparing the saved score under whatLvlFor with the
 * saved value under L+enterMinL.
 */
using UnityEngine;
using UnityEngine.UI;

public class starBlocks : MonoBehaviour {

	public Sprite noBlocks;
	public Sprite oneBlocks;
	public Sprite twoBlocks;
	public Sprite threeBlocks;
	public Image showBlocks;
	public string whatLvlFor;
	public string enterMinL;


	void Update () {
		showBlocks = gameObject.GetComponentInChildren<Image> ();
		// The checks run in order and later matches win. With an L value of 100, 50 gives none,
		// 100 to 111 give one, 112 to 121 give two, and 122 and up give three.
		if (PlayerPrefs.GetInt (whatLvlFor) <= (PlayerPrefs.GetInt ("L" + enterMinL))) {
						showBlocks.sprite = noBlocks;
				}
		if (PlayerPrefs.GetInt (whatLvlFor) >= (PlayerPrefs.GetInt ("L" + enterMinL))) {
						showBlocks.sprite = oneBlocks;
				}
		if (PlayerPrefs.GetInt (whatLvlFor) > 1 + (PlayerPrefs.GetInt ("L" + enterMinL) * 1.1)) {
						showBlocks.sprite = twoBlocks;
				}
		if (PlayerPrefs.GetInt (whatLvlFor) > 1 + (PlayerPrefs.GetInt ("L" + enterMinL) * 1.2)) {
						showBlocks.sprite = threeBlocks;
				}
	}
}

/*
 * Swaps the child Image between the locked and unlocked sprites each frame, based only on whether
 * PlayerPrefs has the key in enterLvlKey.
 */
using UnityEngine;
using UnityEngine.UI;

public class unlockLvlPic : MonoBehaviour {
	public Sprite locked;
	public Sprite unLocked;
	public Image lockUnLock;
	public string enterLvlKey;

	void Update () {
		lockUnLock = gameObject.GetComponentInChildren<Image> ();
		if (PlayerPrefs.HasKey (enterLvlKey)) {
						lockUnLock.sprite = unLocked;
				} else {
						lockUnLock.sprite = locked;
				}
	}
}

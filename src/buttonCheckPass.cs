/*
 * Keeps the next-level button locked until the score saved under the key eneterLvlText beats the
 * level's hitScore, then unlocks it after a two-second delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class buttonCheckPass : MonoBehaviour {
    public GameObject putMylvl;
    public GameObject putFinalScore;
    public GameObject putNextButton;
    public string eneterLvlText;
    public int myScoreNeed;
    public int myScoreGot;
	// Update is called once per frame
	void Update () {
        myScoreNeed = putMylvl.GetComponent<currentLevelOn>().hitScore;
        myScoreGot = PlayerPrefs.GetInt(eneterLvlText);
        // A saved score equal to hitScore still counts as not passed; for example, needing 5000
        // and holding 5000 keeps the button off.
        if (myScoreGot <= myScoreNeed) {
            putNextButton.GetComponentInChildren<Button>().interactable = false;
        }
        else {
            StartCoroutine(passWaitButton());
        }
	}

    IEnumerator passWaitButton() {
        yield return new WaitForSeconds(2);
        putNextButton.GetComponentInChildren<Button>().interactable = true;
    }
}

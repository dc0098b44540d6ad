/*
 * Shows the _grandAch value from the achieve component on achObject as text, refreshed every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class frontAch : MonoBehaviour {
    public Text showAch;
    public int getAchScore;
    public GameObject achObject;

    void Update() {
        getAchScore = achObject.GetComponent<achieve>()._grandAch;
        showAch.text = "" + getAchScore;
    }
}

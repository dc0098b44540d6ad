using UnityEngine;
using UnityEngine.UI;

public class achPoints : MonoBehaviour {

	public Text putHere;

	// Update is called once per frame
	void Update () {
	   // Polled every frame so the total written by achieve appears without delay.
	   putHere.text = "" + PlayerPrefs.GetInt("achPoints"); //grab pref achpoints and add to this text

	}
}

/*
 * Each time the object is enabled, it shows setMaster and hides the five numbered sets, which
 * returns the list to its starting view.
 */
using UnityEngine;

public class turnOffList : MonoBehaviour {
	public GameObject setMaster;
	public GameObject setZero;
	public GameObject setOne;
	public GameObject setTwo;
	public GameObject setThree;
	public GameObject setFour;

	void OnEnable () {
		setMaster.SetActive (true);
		setZero.SetActive (false);
		setOne.SetActive (false);
		setTwo.SetActive (false);
		setThree.SetActive (false);
		setFour.SetActive (false);
	}
}

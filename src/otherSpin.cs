/*
 * Turns the object spinER degrees about its y axis each frame.
 */
using UnityEngine;

public class otherSpin : MonoBehaviour {
	public float spinER = 3f;
	void Start () {

	}

	void Update () {
		gameObject.transform.eulerAngles += new Vector3(0, spinER, 0);
	}
}

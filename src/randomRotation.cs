/*
 * Turns the object warpTime degrees about its y axis each frame, -5 by default.
 */
using UnityEngine;

public class randomRotation : MonoBehaviour {
	public float warpTime = -5f;
	void Start () {
		
	}

	void Update () {
		gameObject.transform.eulerAngles += new Vector3(0, warpTime, 0);
	}
}

/*
 * Moves the object from z 1104 toward z -6.9979 by 10 units per frame, then pins it at the end
 * point.
 */
using UnityEngine;

public class intoMove : MonoBehaviour {


	public float far = 1104f;
	public float close = -6.9979f;

	void Start () {
		gameObject.transform.position = new Vector3 (-4.3988f, -1.8158f, 1104f);
	}

	void Update () {
		if (far >= close){
			far = far - 10f;
			gameObject.transform.position += new Vector3(0, 0, -10);
		}
		// far passes close after 112 frames (far = -16), and the overshoot is replaced by the
		// exact end position.
		if (far <= close){
			gameObject.transform.position = new Vector3(-4.3988f, -1.8158f, -6.9979f);
		}
	}
}

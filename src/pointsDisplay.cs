/*
 * Floats the popup up by scrollSpeed per frame and destroys it two seconds after its first Update.
 */
using UnityEngine;

public class pointsDisplay : MonoBehaviour {
	public float scrollSpeed;
	void Update () {
		transform.position += new Vector3 (0, scrollSpeed, 0);

		Destroy (gameObject, 2f);
	}
}

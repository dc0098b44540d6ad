/*
 * Rotates the object rotaionspeed degrees about y on each physics step, so the rate follows the
 * fixed timestep.
 */
using UnityEngine;

public class skinColor : MonoBehaviour {
	public float rotaionspeed;
	
	void FixedUpdate () {
		transform.Rotate (0, rotaionspeed, 0);
	}
}

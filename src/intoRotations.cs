/*
 * Spins the object about its z axis by rotaionspeed degrees every frame.
 */
using UnityEngine;

public class intoRotations : MonoBehaviour {
	public float rotaionspeed;
	void Start () {
		
	}
	
	void Update () {
		gameObject.transform.eulerAngles += new Vector3(0, 0, rotaionspeed);
	}
}

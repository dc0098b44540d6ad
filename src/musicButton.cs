/*
 * Flips the musicOn preference when cameraRayHit reports this object as selected, clearing the
 * selection so one selection flips it once. A value of 1 shows offTexture and 0 shows onTexture.
 */
using UnityEngine;
using UnityEngine.UI;


public class musicButton : MonoBehaviour {
	public Texture2D mySkinColor;
	public Texture2D onTexture;
	public Texture2D offTexture;
	public GameObject findCamControl;


	void Start () {

	}
	
	void Update () {
		// Applies the texture chosen at the end of the previous frame.
		renderer.material.mainTexture = mySkinColor;

			if (findCamControl.GetComponent<cameraRayHit> ().selected == gameObject) {	
					findCamControl.GetComponent<cameraRayHit> ().selected = null;
				if (PlayerPrefs.GetInt ("musicOn") == 1) {
						PlayerPrefs.SetInt ("musicOn", 0);
					} else {
						PlayerPrefs.SetInt ("musicOn", 1);
					}	
				}
			if (PlayerPrefs.GetInt ("musicOn") == 1) {
						mySkinColor = offTexture;
					} else {
						mySkinColor = onTexture;
		}
	}
}

/*
 * The same toggle for the musicOn preference: 1 shows musicOffPic, and any other value, an unset
 * key included, shows musicOnPic, repainted every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicOnOff : MonoBehaviour {

	public Sprite musicOnPic;
	public Sprite musicOffPic;
	public Image test;

	void Update () {
		if(PlayerPrefs.GetInt("musicOn") == 1){
			test.sprite = musicOffPic;
		}
		else{
			test.sprite = musicOnPic;
		}
	}

	public void MusicSwitch(){

		    // Rebinds test to the first child Image, which Update keeps repainting afterwards.
		    test = GetComponentInChildren<Image>();
		 
			if(PlayerPrefs.GetInt("musicOn") == 1){
				PlayerPrefs.SetInt("musicOn", 0);
			}else{
				PlayerPrefs.SetInt("musicOn", 1);
			}

			if(PlayerPrefs.GetInt("musicOn") == 1){
				test.sprite = musicOffPic;
			}else{
				test.sprite = musicOnPic;
			}
	}

}

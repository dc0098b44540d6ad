/*
 * Toggles the effectsON preference and mirrors it on an Image: a stored 1 shows EffectsOffPic, and
 * anything else, including an unset key read as 0, shows EffectsOnPic.
 */
using UnityEngine;
using UnityEngine.UI;

public class EffectsOnOff : MonoBehaviour {

	public Sprite EffectsOnPic;
	public Sprite EffectsOffPic;
	public Image test;

	void Update () {
		if(PlayerPrefs.GetInt("effectsON") == 1){
			test.sprite = EffectsOffPic;
		}
		else{
			test.sprite = EffectsOnPic;
		}
	}

	public void EffectsSwitch(){

		    // Rebinds test to the first child Image; from then on Update repaints that one.
		    test = GetComponentInChildren<Image>();
	
			if(PlayerPrefs.GetInt("effectsON") == 1){
				PlayerPrefs.SetInt("effectsON", 0);
			}else{
				PlayerPrefs.SetInt("effectsON", 1);
			}
			
			if(PlayerPrefs.GetInt("effectsON") == 1){
				test.sprite = EffectsOffPic;
			}else{
				test.sprite = EffectsOnPic;
			}
	}

}

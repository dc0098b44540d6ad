/*
 * Plays the tutorial. A coroutine plays four voice clips in sequence and switches the shown sprite
 * and panel colour between them, while Update copies that sprite and colour onto the images each
 * frame. At the end it saves the tut key, which lets startUpLevel skip the tutorial, and loads
 * lvl_One.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// RequireComponent makes sure the AudioSource used by audio.PlayOneShot exists.
/// </summary>
[RequireComponent (typeof(AudioSource))]
public class tutScript : MonoBehaviour {
	public Image putImageObj;
	public Sprite dispTexture;
	public Sprite dispSplitSecond;
	public Sprite dispOne;
	public Sprite dispTwo;
	public Sprite dispThree;
	public AudioClip welcome;
	public AudioClip picking;
	public AudioClip bonusAudio;
	public AudioClip infoGL;
	public Image grabImagePan;
	public Color32 currentColor;
	public Color32 greyFirst;
	public Color32 redLast;

	void Start () {
		dispTexture = dispSplitSecond;
		StartCoroutine(tutRun());
		greyFirst = new Color32(186, 187, 186, 255);
		redLast = new Color32(90, 90, 90, 255);
		currentColor = greyFirst;
	}

	void Update () {
		putImageObj.sprite = dispTexture;
		grabImagePan.color = currentColor;

	}

	IEnumerator tutRun (){
     // This short first wait lets Start finish assigning the colours before the coroutine reads
     // them.
     yield return new WaitForSeconds(0.01f);

		currentColor = greyFirst;
		audio.PlayOneShot(welcome, .7f);			//4.7
		yield return new WaitForSeconds(4.7f);
		currentColor = redLast;
		dispTexture = dispOne;
		audio.PlayOneShot(picking, .7f);		//10.6
		yield return new WaitForSeconds(10.6f);
		dispTexture = dispTwo;
		audio.PlayOneShot(bonusAudio, .7f);		//6.8
		yield return new WaitForSeconds(6.8f);
		currentColor = greyFirst;
		dispTexture = dispThree;
		audio.PlayOneShot(infoGL, .7f);			//12.8
		// The whole run takes about 0.01 + 4.7 + 10.6 + 6.8 + 12.8 = 34.91 seconds.
		yield return new WaitForSeconds(12.8f);

		PlayerPrefs.SetInt ("tut", 1);
		Application.LoadLevel ("lvl_One");
	}
}

/*
 * Loops a level's music. Start picks a clip from whatLvl 0 to 5 and falls back to the intro clip
 * for any other value, and Update starts playback whenever the source is not playing.
 */
using UnityEngine;

public class theMusicBox : MonoBehaviour {
	public int whatLvl;
	public AudioClip musicPlaying;
	public AudioClip musicIntro;
	public AudioClip musicOne;
	public AudioClip musicTwo;
	public AudioClip musicThree;
	public AudioClip musicFour;
	public AudioClip musicFive;


	void Start () {
		audio.loop = true;

		switch (whatLvl) {
		case 0:
			musicPlaying = musicIntro;
			break;
		case 1:
			musicPlaying = musicOne;
			break;
		case 2:
			musicPlaying = musicTwo;	
			break;
		case 3:
			musicPlaying = musicThree;
			break;
		case 4:
			musicPlaying = musicFour;	
			break;
		case 5:
			musicPlaying = musicFive;
			break;
		default:
			musicPlaying = musicIntro;
			break;
	}
}

	void Update () {
		gameObject.audio.clip = musicPlaying;
	// This restarts the clip from the beginning whenever the source stops, for example after its
	// object is switched off and on again.
	if (!audio.isPlaying) {
		audio.clip = musicPlaying;
			audio.Play ();
		}
	}
}

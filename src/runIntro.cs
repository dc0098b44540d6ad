/*
 * Plays a timed intro in which one coroutine, started in Start, reveals four objects in turn,
 * swaps clips on one shared AudioSource, and finally loads lvl_launch.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class runIntro : MonoBehaviour {
	public GameObject redbacking;
	public GameObject whiteOn;
	public GameObject splat;
	public GameObject holdBlurText;
	public GameObject audioPlayer;
	public AudioClip redStart;
	public AudioClip whiteSlide;
	public AudioClip bigSplat;
	public AudioClip fontSlide;
	public AudioClip blurSound;
	public AudioClip voiceIntro;
	public AudioClip nowPlaying;
	public AudioClip blurFlutter;
	void Start () {
		StartCoroutine(runRed());
	}

	void Update () {
	
	}

	IEnumerator runRed () {
		yield return new WaitForSeconds(.8f);

		redbacking.SetActive (true);
		// Each step replaces the clip and calls Play on the same source, so a new sound cuts off
		// the previous one.
		audioPlayer.GetComponent<AudioSource> ().clip = redStart;
		audioPlayer.audio.Play ();

		yield return new WaitForSeconds(1f);
		whiteOn.SetActive (true);
		audioPlayer.GetComponent<AudioSource> ().clip = whiteSlide;
		audioPlayer.audio.Play ();


		yield return new WaitForSeconds(.8f);
		splat.SetActive (true);
		audioPlayer.GetComponent<AudioSource> ().clip = bigSplat;
		audioPlayer.audio.Play ();


		yield return new WaitForSeconds(1f);
		// The blur text appears silently, and its flutter sound follows 0.3 seconds later.
		holdBlurText.SetActive (true);


		yield return new WaitForSeconds(.3f);
		audioPlayer.GetComponent<AudioSource> ().clip = blurFlutter;
		audioPlayer.audio.Play ();

		// The full timeline is 0.8 + 1 + 0.8 + 1 + 0.3 + 4 = 7.9 seconds before the scene change.
		yield return new WaitForSeconds(4f);
		Application.LoadLevel ("lvl_launch");
	}
}

using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Runs the intro sequence and sets countFinished, which gates all scoring and timing in
/// gameControl.
/// </summary>
public class countDown : MonoBehaviour {

    public bool countFinished;

    public AudioClip countShort;
    public AudioClip countEnd;
    public AudioClip newCount;

    public GameObject fetchUI;

    // assign the correct gui texture in the editor for the countdown to work correctly
    public Text countingDown;
    public GameObject grabScreen;
    public GameObject goalScorePan;
    public GameObject goalTimePan;
    public GameObject countingPan;
    public AudioClip slideSound;
    public AudioClip finishSlideSound;
    public int thecount = 3;

    // Use this for initialization
    void Start() {
        grabScreen.SetActive(true);
        fetchUI.SetActive(false);
        thecount = 3;
        StartCoroutine(runCountDown());
        // Set after starting the coroutine, which is safe because its first wait keeps it from
        // finishing this frame.
        countFinished = false;
        
        

    }

    // Update is called once per frame
    void Update() {
        if (!countFinished)
        {
            // Forces normal time during the intro so the WaitForSeconds steps are not stalled by
            // an earlier pause.
            Time.timeScale = 1;
            // stop the music from playing
            if (PlayerPrefs.GetInt("effectsON") == 0)
            {
                // Effects setting 0 means sound on, so the source is enabled only then.
                gameObject.GetComponent<AudioSource>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<AudioSource>().enabled = false;
            }
        }
        countingDown.text = "" + thecount;
       
    }
    /// <summary>
    /// Total run is about 5.4 seconds: 0.6 before the slide, 1.7 with the panels, 0.1 then 3, 2, 1,
    /// 0 at one second each.
    /// </summary>
    IEnumerator runCountDown() {
        
        yield return new WaitForSeconds(.6f);
        gameObject.GetComponent<AudioSource>().clip = slideSound;
        audio.Play();

        goalScorePan.SetActive(true);
        goalTimePan.SetActive(true);
        yield return new WaitForSeconds(1.7f);
        countingPan.SetActive(true);
        yield return new WaitForSeconds(.1f);
        gameObject.GetComponent<AudioSource>().clip = newCount;

        // The count is set right before each play so the number and beep line up.
        thecount = 3;
        audio.Play();
        // Wait X seconds
        yield return new WaitForSeconds(1);
        thecount = 2;
        audio.Play();
        // Wait X seconds
        yield return new WaitForSeconds(1);
        thecount = 1;
        audio.Play();
        // Wait X seconds
        yield return new WaitForSeconds(1);
        gameObject.GetComponent<AudioSource>().clip = countEnd;
        thecount = 0;
        audio.Play();
        // Wait X seconds
        yield return new WaitForSeconds(1);
        // Set before the object deactivates so gameControl sees the finish and starts its clock.
        countFinished = true;
        
        // count style number for the -1 to show on the countdown to display
        thecount=-2;
        fetchUI.SetActive(true);
        // Deactivating stops Update, leaving countFinished true and the count label frozen.
        gameObject.SetActive(false);
    }
}

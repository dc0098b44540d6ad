/*
 * Acts as an on/off switch for the effectsON setting: when cameraRayHit reports this object as
 * selected, it flips the saved value between 0 and 1 and swaps its texture to match.
 */
using UnityEngine;

public class buttonController : MonoBehaviour {
    public Texture2D mySkinColor;
    public Texture2D onTexture;
    public Texture2D offTexture;
    public GameObject findCamControl;
    // Use this for initialization
    void Start() {

    }
    // Update is called once per frame
    void Update() {

        renderer.material.mainTexture = mySkinColor;
        if (findCamControl.GetComponent<cameraRayHit>().selected == gameObject)
        {
            // Clearing the selection uses up the click, so one tap flips the setting only once.
            findCamControl.GetComponent<cameraRayHit>().selected = null;

            if (PlayerPrefs.GetInt("effectsON")==1)
            {
                PlayerPrefs.SetInt("effectsON",0);
            }
            else
            {
                PlayerPrefs.SetInt("effectsON", 1);
            }
            
            
        }

        // The material was already set from the old texture this frame, so the new texture shows
        // on the next frame.
        if (PlayerPrefs.GetInt("effectsON") == 1)
        {
            mySkinColor = offTexture;
        }
        else
        {
            mySkinColor = onTexture;
        }
    }
    
}

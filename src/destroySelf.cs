using UnityEngine;
using System.Collections;

/// <summary>
/// Removes a bonus orb either when its texture is picked or after 2.3 seconds, and lets the game
/// resume.
/// </summary>
public class destroySelf : MonoBehaviour {
    public Texture2D myTextureOn;
    public GameObject dropGameCon;
    public GameObject grabingSys;
    // assign the color or texture in the editor

    // Use this for initialization
    void Start() {
        StartCoroutine(killSphere());
        // Found by name, so the scene must contain "Main Camera" and "SystemControl"; these run
        // after the coroutine starts but before its first wait ends.
        dropGameCon = GameObject.Find("Main Camera");
        grabingSys = GameObject.Find("SystemControl");
    }

    // Update is called once per frame
    void Update() {
        // Compare our clicked object with the saved texture, if it matches kill the object

        if (dropGameCon.GetComponent<cameraRayHit>().selText == myTextureOn)
        {
            // fail and autokill
            // remove the sphere that is placed in the prefab
            Destroy(gameObject);
           
                // let the game go again
            grabingSys.GetComponent<gameControl>().letPause = true ;
        }
    }
    /// <summary>
    /// Releases the pause 0.1 seconds before the orb goes away, so it ends even if the orb is never
    /// picked.
    /// </summary>
    IEnumerator killSphere()
    {
        // check if failed at the end of the time and kill
        yield return new WaitForSeconds(2.2f);
        
        // let the game go again
        grabingSys.GetComponent<gameControl>().letPause = true;

        yield return new WaitForSeconds(.1f);
        // remove the sphere that is placed in the prefab
        Destroy(gameObject);

    }
}

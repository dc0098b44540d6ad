using UnityEngine;

/// <summary>
/// Turns a mouse or touch press into the picked object and its texture, which gameControl compares
/// with the shown block.
/// </summary>
public class cameraRayHit : MonoBehaviour {
    public Texture2D selText;
    public GameObject selected;
    public GameObject callPickScript;
    public Texture2D black;
    public GameObject findMainCam;

    // Use this for initialization
    void Start() {
        selText = black;

    }

    // Update is called once per frame
    void Update() {
        if (Input.GetMouseButtonDown(0))
        {
            // Picks are ignored after time runs out so the end screen cannot be scored on.
            if (!callPickScript.GetComponent<gameControl>().timeUp)
            {

            // use a ray from the camera to cast something
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            // the point hit in the world
            RaycastHit hit;

            // did the ray hit anything
            if (Physics.Raycast(ray, out hit))
            {
                // flip the selected value to the hit gameobject
                selected = hit.transform.gameObject;
                // flip the seltext value to the texture in the script
                selText = selected.GetComponent<touchBlocks>().mySkinColor;

                }
	    	}
        }
        
              
    }
    /// <summary>
    /// The black texture acts as "no pick" and gameControl excludes it from wrong-pick checks.
    /// </summary>
    public void turnBlack(){
        selText = black;
    }

}

using UnityEngine;

public class constantRotation : MonoBehaviour {
    public Texture2D mySkinColor;
	// Use this for initialization
	public void Start () {
        // Applies the texture once at start; later changes to mySkinColor are not shown.
        renderer.material.mainTexture = mySkinColor;
	}
	


}

/*
 * Applies mySkinColor to the renderer's material once, when the object starts.
 */
using UnityEngine;

public class touchBlocks : MonoBehaviour {
	public Texture2D mySkinColor;
	public void Start () {
		renderer.material.mainTexture = mySkinColor;
	}
}

using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Mirrors the current level number into a text field each frame.
/// </summary>
public class displayText : MonoBehaviour {
    public Text showText;
    public int showMyLvl;
    public GameObject putMyLevel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        showMyLvl = putMyLevel.GetComponent<currentLevelOn>().myCurrentLVL;
        showText.text = "" + showMyLvl;
       
	}
}

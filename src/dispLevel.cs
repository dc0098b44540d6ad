using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the level number once, read at start from the object named "MyLEVEL".
/// </summary>
public class dispLevel : MonoBehaviour {
    public Text showMe;
    public int showTheLevel;
    // Use this for initialization
    void Start () {
	
        // fetch the level from the new GameObject that the pickLevel created
        showTheLevel = GameObject.Find("MyLEVEL").GetComponent<currentLevelOn>().myCurrentLVL;

	}
	
	// Update is called once per frame
	void Update () {
        // Reassigned each frame although the value never changes after Start.
        showMe.text = "" + showTheLevel;
	}
}

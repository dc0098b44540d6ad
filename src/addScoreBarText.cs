using UnityEngine;
using UnityEngine.UI;

public class addScoreBarText : MonoBehaviour {

	public GameObject grabPlusPoints; //get the gameobject with gameControl
	public Text addScoreDisp; //dispaly the text on the gameplay UI
	public  string scoreToAdd; //add a plus in front
	public int scoreToShow;

	/// <summary>
	/// Polled every frame so the label follows changes to the per-block points value.
	/// </summary>
	void Update () {
	  scoreToShow = grabPlusPoints.GetComponent<gameControl>().pointsToAddPerBlock; //get added block points per variable on control
	  scoreToAdd = "+ " + scoreToShow; //add the +
	  addScoreDisp.text = scoreToAdd; //change the gameplay UI to reflect the varaible
	}
}

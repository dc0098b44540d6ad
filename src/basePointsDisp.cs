using UnityEngine;
using UnityEngine.UI;

public class basePointsDisp : MonoBehaviour {

	//targets the UI content that is out our score/points 
	//grabs object with game manager script on it
	//grabs object with level manager script on it

	public GameObject fetchMyMinScore;
	public GameObject fetchMyLevel;

	public int dispRealPoints;
	public int dispNeedPoints;

	//changes color of what is being displayed in UI at runtime

	public Text showMinScoreTxt; //the gameplay ui component we are sending display to
	public string setDisp;  //can change this to any string





	/// <summary>
	/// Polled every frame because the points and needed score can change during play.
	/// </summary>
	void Update () {

	    dispNeedPoints = fetchMyLevel.GetComponent<currentLevelOn>().hitScore;
	    dispRealPoints = fetchMyMinScore.GetComponent<gameControl>().gamePOINTS;

	   	showMinScoreTxt = GetComponentInChildren<Text>(); //get the ui component

	   	// The text is set before setDisp is updated, so it shows the points from the previous
	   	// frame.
	   	showMinScoreTxt.text = setDisp; //set the target of the message
       
       setDisp = "" + dispRealPoints; //send points to be displayed

		// The colour is never set back, so the text stays green after the score is reached even if
		// it drops later.
		if( dispRealPoints >= dispNeedPoints ){ //if you hit the needed points, change look of UI text
			showMinScoreTxt.color = new Color32(62,255,0,255);
		}

	}
}

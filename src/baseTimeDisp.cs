using UnityEngine;
using UnityEngine.UI;

public class baseTimeDisp : MonoBehaviour {

	//targets the UI content that is out our time left
	//grabs object with game manager script on it
	//grabs object with level manager script on it

    public GameObject fetchMyPoints;
    public GameObject fecthMinTime;

    public int dispTime;
    public int minTime;

    //changes color of what is being displayed in UI at runtime

    public Text showTimeTxt; //the gameplay ui component we are sending display to
	public string setDisp;  //can change this to any string




	/// <summary>
	/// Polled every frame to follow the countdown.
	/// </summary>
	void Update () {
	   
	   	minTime = (int)fecthMinTime.GetComponent<currentLevelOn>().timeForLevel;
	    dispTime = fetchMyPoints.GetComponent<gameControl>().currentTimeI;

	    showTimeTxt = GetComponentInChildren<Text>(); //get the ui component

			

	    // The text is set before setDisp is updated, so it shows the time from the previous frame.
	    showTimeTxt.text = setDisp; //set the target of the message
        
       setDisp = "" + dispTime; //send time to be displayed maybe
		

		// Uses integer division: with 60 seconds the text turns red at 10 or below, and it never
		// turns back.
		if( dispTime <=  (minTime/6) ){ //if time is about to run out change the color
			showTimeTxt.color = new Color32(255,0,9,255); 
		}

	}
}

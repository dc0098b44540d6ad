/*
 * Each frame derives the hideBacking preference from game state, overriding whatever else wrote
 * it.
 */
using UnityEngine;

public class backgroundSystem : MonoBehaviour {

	//get objects, loops, timer to managed the static background

	 public bool timeup;
     public bool countDownTime;
	 public GameObject findCountDown;
	 public GameObject findGameCont;
	 public GameObject findPause;


	 void Update () {
        timeup = findGameCont.GetComponent<gameControl>().timeUp;
        countDownTime = findCountDown.GetComponent<countDown>().countFinished;

	
	   // Set to 1 while time is up, the countdown is unfinished, or the pause object is active in
	   // the hierarchy; otherwise set to 0.
	   if( timeup || !countDownTime || findPause.activeInHierarchy){
	   	   PlayerPrefs.SetInt("hideBacking", 1);
	   }else{
	   	   PlayerPrefs.SetInt("hideBacking", 0);
	   }
    }
}

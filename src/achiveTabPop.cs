/*
 * Watches the progress preferences every frame and, the first time a threshold is crossed, records
 * the achievement key and shows the notice tab for sixty seconds. Each check sets its key before
 * starting the coroutine, so the condition is false on the next frame and each unlock fires once
 * per key set. The same keys are set by achieve's Start, so an unlock recorded there first shows
 * no tab here.
 */
using UnityEngine;
using System.Collections;

public class achiveTabPop : MonoBehaviour {

	// manages the 'you unlocked a new achievment!' tab

	public GameObject achiveTab; //turn on/ off the tab
	int tabRuns; // runs of showAchTab started, so only the newest one hides the tab

	/// <summary>
	/// Hidden at start; only showAchTab turns it on.
	/// </summary>
	void  Start (){
		achiveTab.SetActive(false);
	  }
		

   	void Update () {
	
	   // The thresholds match achieve: 50, 100, 200, 500 and 1000 for RightInRow, then the
	   // GrandTotal, BonusTot and geoGrand tiers.
	   if(PlayerPrefs.GetInt("RightInRow") >= 50 && !PlayerPrefs.HasKey("firstFifty")){ //when learned
	   	    PlayerPrefs.SetInt("firstFifty", 1);
	   		// Started by name, so the string must match the coroutine's method name.
	   		StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("RightInRow") >= 100 && !PlayerPrefs.HasKey("firstHun")){
	   	    PlayerPrefs.SetInt("firstHun", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("RightInRow") >= 200 && !PlayerPrefs.HasKey("firstTwoHun")){
	   	    PlayerPrefs.SetInt("firstTwoHun", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("RightInRow") >= 500 && !PlayerPrefs.HasKey("firstFiveHun")){
	   	    PlayerPrefs.SetInt("firstFiveHun", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("RightInRow") >= 1000 && !PlayerPrefs.HasKey("firstThou")){
	   	    PlayerPrefs.SetInt("firstThou", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   

	   // achieve deletes the Grand keys when GrandTotal drops below their threshold, so these
	   // notices can fire again after it climbs back.
	   if(PlayerPrefs.GetInt("GrandTotal") >= 1000 && !PlayerPrefs.HasKey("GrandThou")){
	   	    PlayerPrefs.SetInt("GrandThou", 1);
	   	    StartCoroutine("showAchTab");
	   }

	   if(PlayerPrefs.GetInt("GrandTotal") >= 3000 && !PlayerPrefs.HasKey("GrandThreeThou")){
	   	    PlayerPrefs.SetInt("GrandThreeThou", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("GrandTotal") >= 6000 && !PlayerPrefs.HasKey("GrandSixThou")){
	   	    PlayerPrefs.SetInt("GrandSixThou", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("GrandTotal") >= 10000 && !PlayerPrefs.HasKey("GrandTenThou")){
	   	    PlayerPrefs.SetInt("GrandTenThou", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("BonusTot") >= 20 && !PlayerPrefs.HasKey("BonusTwen")){
	   	    PlayerPrefs.SetInt("BonusTwen", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("BonusTot") >= 50 && !PlayerPrefs.HasKey("BonusFif")){
	   	    PlayerPrefs.SetInt("BonusFif", 1);
	   	    StartCoroutine("showAchTab");
	   }

	   if(PlayerPrefs.GetInt("BonusTot") >= 100 && !PlayerPrefs.HasKey("BonusHun")){
	   	    PlayerPrefs.SetInt("BonusHun", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("BonusTot") >= 200 && !PlayerPrefs.HasKey("BonusTwoHun")){
	   	    PlayerPrefs.SetInt("BonusTwoHun", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("geoGrand") >= 5 && !PlayerPrefs.HasKey("triFive")){
	   	    PlayerPrefs.SetInt("triFive", 1);
	   	    StartCoroutine("showAchTab");
	   }
	   
	   if(PlayerPrefs.GetInt("geoGrand") >= 10 && !PlayerPrefs.HasKey("triTen")){
	   	    PlayerPrefs.SetInt("triTen", 1);
	   	    StartCoroutine("showAchTab");
	   }

	   if(PlayerPrefs.GetInt("geoGrand") >= 25 && !PlayerPrefs.HasKey("triTwoFive")){
	   	    PlayerPrefs.SetInt("triTwoFive", 1);
	   	    StartCoroutine("showAchTab");
	   }
	}


	/// <summary>
	/// Several unlocks can start overlapping runs; only the newest one hides the tab, so every
	/// notice stays up its full time.
	/// </summary>
	IEnumerator showAchTab (){ 						//turn off after 60 seconds
		  // Example: runs start at 0 s and 30 s; at 60 s the first sees tabRuns is 2 and leaves
		  // the tab up; the second hides it at 90 s.
		  int myRun = ++tabRuns;
		  achiveTab.SetActive(true);
		  // WaitForSeconds counts scaled time, so while backtoMain holds timeScale near zero
		  // during pause, the countdown barely moves.
		  yield return new WaitForSeconds(60f); //wait for alerted achievment animation to finish
		  if (myRun == tabRuns) achiveTab.SetActive(false);
	}

}

using UnityEngine;

public class backtoMain : MonoBehaviour {

	//manages menu's during game play and loading levels back to main

	public GameObject putHideBacking; //find gameobject with background thats static 
	public GameObject putPauseMenu; //find gameobject that houses the pause menu
	public GameObject putMainUI; //find gameobject with main gameplay ui

	//grab which level we just played on currrentLevelOn
	public GameObject putMyLevel;
	public string thisLevel;


	void Update () {
		
		thisLevel = putMyLevel.GetComponent<currentLevelOn>().loadLvlName; //set thisLevel to the load name of the lvl(so we can restart)

		// Epsilon is used instead of 0 so that time still moves, by an amount too small to notice.
		if( putPauseMenu.activeInHierarchy){ //if the pause menu is on, stop all game logic
			Time.timeScale = float.Epsilon;
		}

		if( !putPauseMenu.activeInHierarchy){ //if its not on, unpause game logic
			Time.timeScale = 1.0f;
		}
	}

	public void backToMainPage(){  //when hit - load back to main page
        Application.LoadLevel("lvl_launch");
	}

    /// <summary>
    /// The level name is taken from the last Update, so at least one frame must have run.
    /// </summary>
    public void reStartLvl(){ 		//when hit - reload this level - again
    	Application.LoadLevel(thisLevel);
    	// LoadLevel finishes loading at the end of the frame, so this reset runs first and the new
    	// level starts from 0.
    	PlayerPrefs.SetInt("CurrentYes", 0); //reset 'curentyes' to 0 - if I dont the score bar (88%) will
    								 //be the last score I got before pausing/restarting
    }

    /// <summary>
    /// Time.timeScale is restored by Update once the pause menu is no longer active.
    /// </summary>
    public void unPauseLevel(){  //when hit - assuming 'paused' - hide pause menu
    	putPauseMenu.SetActive(false);
    	putMainUI.SetActive(true);
        PlayerPrefs.SetInt("hideBacking", 0);
    }

    public void PauseLevel(){  	//when hit - paused game - hide main ui, show pause menu
        putPauseMenu.SetActive(true);
    	putMainUI.SetActive(false);
        PlayerPrefs.SetInt("hideBacking", 1);
    }

}

using UnityEngine;
using System.Collections;

//use this script to tell the prefabs what to do.
// make sure the item selected is the only one that turns off
// make sure the item not selected stays visible
// clear after

// manage the fail safe so that player cannot continue if they run past the first press

[RequireComponent(typeof(AudioSource))]

public class gameControl : MonoBehaviour {
    // get our ptarticle systems
    public ParticleSystem spawnPart;

    /// <summary>
    /// Sound effects are played only when the effectsON setting is 0.
    /// </summary>
    [Header("Audio Effects")]
    public AudioClip spawnSound;
    public AudioClip failSound;
    public AudioClip bonusUp;
    public AudioClip bonusDown;
    public AudioClip applauseTrack;
    public AudioClip failingTrack;

    // the number to count to before the block dissapears and you fail that one
    [Header("Live Stats")]
    public int theLevel;
    // the score of the player
    public int gamePOINTS;
    // the level to be achieved to pass the level
    public int scoreNeed;
    // the amount of points taken away when the player selects the wrong block
    public int penaltyPoints;
    // unused
    public int pointsToAddPerBlock;
    
    // level frm the other system
    public GameObject putMyLevel;
    // turn on the fail counter after a set time
    public bool timeUp;
    // time that the first wrong pick is ignored to give time to process the level
    public int maxLvlTime;
    // this is used to kill the cast after a time but allow the block to remain visible
    // this is so it allows a string of blocks to be present of the same shape
    public int maxSpawn;
    // the current amount of time left
    public float currentTimeF;
    /// <summary>
    /// Whole seconds left, truncated, so 4.9 seconds counts as 4 in every comparison with
    /// maxLvlTime.
    /// </summary>
    public int currentTimeI;
    public int currentFixedTime;
    // cast a new block to the array, make it ready to use
    // test to see if we got a block right

    // check the current number against the max number to determine if to kill the cast an make a new one
    public int spawnCheck;
    /// <summary>
    /// Seconds since the current block appeared; reset to 0 when a new one is cast or the last one
    /// is resolved.
    /// </summary>
    public float spawnTime;
    // grab the system that assigns the texture to our block
    public GameObject camhits;
    // grab the system that picks the block from the texture assigned
    public GameObject arrayPicker;
    // a single cube from the array
    public GameObject aBlock;
    // the object that the player selected
    public GameObject objectWasHit;
    // the current cube onscreen
    public GameObject objectDisplayed;
    // locate the county system (grab the prefab CountDownHolder)
    public GameObject pullTimer;

    public GameObject extractBlock;

    //grab the texture of the selected cube (below is what was onscreen)
    public Texture2D spawnedText;
    public Texture2D selectedText;

    // set a start flag
    
    bool castBlock = true;
    /// <summary>
    /// Flag for a single cast at a time: false while a block is waiting for a pick.
    /// </summary>
    public bool activation = true;
    public bool gotRight = false;
    public GameObject plusFive;
    public GameObject plusThou;
    public GameObject negThree;
    public GameObject plusSev;
    public GameObject plusThreeFive;
    public GameObject countingcheck;
    // yes was right variables
    public int yesRight;
    

    //check for bonus cube time
    public Texture2D redBonus;
    public Texture2D greenBouns;
    public Texture2D orangeBonus;

    //incoming bonus at end
    public GameObject theRedBonus;
    public GameObject theGreenBonus;

    // the grab the object
    public GameObject bonusOne;

    // the red bonus
    public GameObject pickedRed;
    // the green bonus
    public GameObject pickedGreen;
    public GameObject bonusBoom;
    /// <summary>
    /// Cleared while a bonus orb or geo is on screen and set again once it is picked, removed or
    /// timed out.
    /// </summary>
    public bool letPause = true;
    /// <summary>
    /// Makes the bonus orb spawn only once per level.
    /// </summary>
    bool hasCastBonus = false;

    // total right checker
    public int totRight;

    //level up section!
    // use it to place the text on the screen
    public GameObject lvlPrompt;
    public GameObject switchLvl;
    public GameObject nextLvlCheck;
    public bool placeClock = false;
    public GameObject goalSw;
    
    public string fetchLvl;

    public GameObject theWalls;
    //used for the random spawn
    public float randBonus;
    public int spawnRand;

    //allow sound to run only once

    public bool playwin = false;
    public bool playfail = false;
    public AudioClip bonusSpawn;
    // allow for shaking the device

    // define the last position that the bonus sphere was at and use that last position to spawn a burst
    public Vector3 lastBonusPosition;
    public GameObject bonusBurst;
    public AudioClip bounsPopSound;
    public GameObject tenSecond;
    public GameObject putEndScreenHere;

    // random genetor
    int picker;
    public int lifeRight;
    int fetchLifePref;
    public int lastGrandTotal;

    //spawn the geo bonus

    public GameObject geoPrefab;
    public int geoSpawn;
    public bool hasCastGeo;
    public Texture2D geoTexture;
    public int geoCount;
    public int geoGrandTot;
    public Vector3 geoBonusPosition;
    public GameObject geoPopPartical;
    public AudioClip geoStart;
    public bool geoStartPlayed;
    public GameObject grabCubePic;
    public GameObject grabIsoPic;

    // count the bonus cube
    public bool bonusCubeSnatched;
    public int bonusCount;
    public int lastBonusCount;

    //count the right hits twice
    public GameObject twoRing;
    public GameObject timesTwoLIT;
    public bool ringOn;
    public bool ringSound;
    public GameObject putUIMain;

    // how to get the save yes count
    public int startRightRow;
    public int showMeRight;

    	// Use this for initialization

    void Start() {
        timeUp = false;

        // check for sound stuff
        playfail = false;
        playwin = false;

        // get the timer count for this level
        currentTimeF += putMyLevel.GetComponent<currentLevelOn>().timeForLevel;
        // fetch the level
        theLevel = putMyLevel.GetComponent<currentLevelOn>().myCurrentLVL;
        // The bonus time is drawn from 5 to timeForLevel-11 seconds left, so with 60 seconds it
        // falls between 5 and 49.
        randBonus = Random.Range(5, putMyLevel.GetComponent<currentLevelOn>().timeForLevel -11);
        geoSpawn = (int)Random.Range(5, putMyLevel.GetComponent<currentLevelOn>().timeForLevel - 11);
        hasCastGeo = false;
        //make sure the spawn check is a whole number
        spawnRand = (int)randBonus;
        // fetch the player preference so that we always have the correct starting value
      
        fetchLifePref = PlayerPrefs.GetInt("LifeRight");
        // Session counts are added to these starting totals at the end, so the stored totals are
        // not added to twice.
        lastGrandTotal = PlayerPrefs.GetInt("GrandTotal");
        lastBonusCount = PlayerPrefs.GetInt("BonusTot");
        geoGrandTot = PlayerPrefs.GetInt("geoGrand");
        grabCubePic.SetActive(false);
        timesTwoLIT.SetActive(false);
        startRightRow = PlayerPrefs.GetInt("RightInRow");
        putEndScreenHere.SetActive(false);
        letPause = true;
        // Resets the saved current streak at level start.
        PlayerPrefs.SetInt("CurrentYes", 0);
	}

	// Update is called once per frame
    void Update() {
        fetchLvl = putMyLevel.GetComponent<currentLevelOn>().loadLvlName;
        

        // Bonus orbs are found by clone name each frame; null when none is present.
        theRedBonus = GameObject.Find("bonusRed(Clone)");
        theGreenBonus = GameObject.Find("bonusGreen(Clone)");

        // get this from the parent
        extractBlock = gameObject.GetComponent<newArray>().pullBox;

        // holds the selected object
        objectWasHit = camhits.GetComponent<cameraRayHit>().selected;

        // holds the block object being displayed
        objectDisplayed = arrayPicker.GetComponent<newArray>().chosenBlock;

        // holds the selected block texture
        selectedText = camhits.GetComponent<cameraRayHit>().selText;

        // holds the displayed block texture
        spawnedText = arrayPicker.GetComponent<newArray>().justSpawnTexts;

        if (timeUp)
        {
            putEndScreenHere.SetActive(true);
            putUIMain.SetActive(false);
            // slightly lighter back ground
            camhits.GetComponent<cameraRayHit>().turnBlack();
       
        }

        // Copies the level goal once, at the first frame after the countdown ends.
        if (pullTimer.GetComponent<countDown>().countFinished && placeClock == false) {
            scoreNeed = putMyLevel.GetComponent<currentLevelOn>().hitScore;
            currentFixedTime = (int)putMyLevel.GetComponent<currentLevelOn>().timeForLevel;
            placeClock = true;
            
        }

        // check the system to see if the count down control is done
        if ( pullTimer.GetComponent<countDown>().countFinished == true){
            // remove the count of the seconds from a full timer count
            currentTimeF -= Time.deltaTime;
            //throw that into an int for when its time to kick the cast
            currentTimeI = (int)currentTimeF;

            // countdown the number towards to max kill of allotted time   
            spawnTime += Time.deltaTime;
            // turn the seconds into whole integers
            spawnCheck = (int)spawnTime;
        }
        
        // check for it being below the level time limit and flip to the end phase
        if ( currentTimeI <= maxLvlTime && pullTimer.GetComponent<countDown>().countFinished == true){
            // flip the end game
            timeUp = true;
        }

        //the game plays continously so it doesnt just stop - keep this separate from the time up block
        // the cast block allows it to re-check and not do it multiple times
        // timeup makes sure it doesnt make another cast
        if (castBlock == true && timeUp == false && pullTimer.GetComponent<countDown>().countFinished == true) {
            // set checker to false so we dont duplicate the function call
            castBlock = false;
            // play the spawn sound
            if (PlayerPrefs.GetInt("effectsON") == 0)
            {
                audio.PlayOneShot(spawnSound,0.7f);
            }
            //assign the kill to the systems control
            gameObject.GetComponent<newArray>().ShowNewBlock();

            // show the particle effect
            spawnPart.GetComponent<particleControl>().PowerUp();

            // Clearing gotRight lets the timeout check fire for this new block.
            gotRight = false;
            spawnCheck = 0;
            spawnTime = 0;

        }

        // player has selected the right color, adjust to the correct one
        if (selectedText == spawnedText && Input.GetMouseButtonUp(0)) {
            // turn off particle effect
            spawnPart.GetComponent<particleControl>().PowerDown();
            // hide the selected
            extractBlock.SetActive(false);
            // make the spawn script go again
            castBlock = true;
            
            // add points because it was correct only after the time has dropped below the set value
            if (countingcheck.GetComponent<countDown>().countFinished && currentTimeI > maxLvlTime) {
                // The first ten right in a row give 500 each; from the eleventh on each gives 1000
                // and the double ring lights.
                if (yesRight <= 9)
                {
                    // reward for one
                    gamePOINTS += 500;
                    Instantiate(plusFive);
                    yesRight++;
                    totRight++;
                    lifeRight ++;
                    buildPowerDown();
                }
                else
                {
                    // reward for two
                    gamePOINTS += 1000;
                    Instantiate(plusThou);
                    yesRight++;
                    totRight++;
                    lifeRight ++;
                    // fade the ring in
                    buildPowerUp();
                    ringOn = true;
                    timesTwoLIT.SetActive(true);
                    

                }
                // showMeRight is read here only for display and is not used for scoring.
                showMeRight = PlayerPrefs.GetInt("RightInRow");

                PlayerPrefs.SetInt("CurrentYes", yesRight);
            }
            
            // reset the spawn back to 0
            spawnCheck = 0;
            spawnTime = 0;
            // tell us we got right so the loser algorithm is not activated
            gotRight = true;
            // turn off the texture so a fail is not triggered on the next choice
            camhits.GetComponent<cameraRayHit>().turnBlack();


        }
        
        
        // player failed to turn off chosen block
        if (selectedText != spawnedText && Input.GetMouseButtonUp(0) && selectedText != redBonus && selectedText != greenBouns && selectedText != camhits.GetComponent<cameraRayHit>().black && selectedText != geoTexture && selectedText != orangeBonus )
        {
            // play card sound
            if (PlayerPrefs.GetInt("effectsON") == 0 && countingcheck.GetComponent<countDown>().countFinished && currentTimeI > maxLvlTime)
            {
                audio.PlayOneShot(failSound,0.7f);
            }
            // turn off particle effect
            spawnPart.GetComponent<particleControl>().PowerDown();
            // hide the selected
            extractBlock.SetActive(false);
            //restart spawning
            castBlock = true;
            spawnCheck = 0;
            spawnTime = 0;
            
            // add points because it was correct only after the time has dropped below the set value
            if (countingcheck.GetComponent<countDown>().countFinished && currentTimeI > maxLvlTime) {
                // fixed subtract
                gamePOINTS -= penaltyPoints;
                Instantiate(negThree);
                // A wrong pick resets both streak counters, which also turns off the ring through
                // the check below.
                yesRight = 0;
                buildPowerDown();
                totRight = 0;

                // shake the device
                Handheld.Vibrate();

            }

            // Set even on a wrong pick so the timeout check below cannot fire a second penalty for
            // the same block.
            gotRight = true;
            timesTwoLIT.SetActive(false);
            // turn off the texture so a fail is not triggered on the next choice
            camhits.GetComponent<cameraRayHit>().turnBlack();
        }

        //  the spawn check value has exceded the max allowed time, kill the cast and allow a new one
        // the color will remain unless it is selected
        if (gotRight == false && castBlock == false && spawnCheck >= maxSpawn)
        {
            // play card sound
            if (PlayerPrefs.GetInt("effectsON") == 0 && countingcheck.GetComponent<countDown>().countFinished && currentTimeI > maxLvlTime)
            {
                audio.PlayOneShot(failSound,0.7f);
            }
            // turn off particle effect
            spawnPart.GetComponent<particleControl>().PowerDown();
            // hide the selected
            extractBlock.SetActive(false);
            // add points because it was correct only after the time has dropped below the set value
            if (countingcheck.GetComponent<countDown>().countFinished && currentTimeI > maxLvlTime){
                // fixed subtract
                gamePOINTS -= 300;
                Instantiate(negThree);
                yesRight = 0 ;
                buildPowerDown();
                totRight = 0;
               }
            //restart spawning
            castBlock = true;
            spawnCheck = 0;
            spawnTime = 0;
            timesTwoLIT.SetActive(false);
        }

        // keep saving the high score/-only overwrite if the score is less then the current score
        if (currentTimeI <= maxLvlTime && pullTimer.GetComponent<countDown>().countFinished == true)
        {
            buildPowerDown();
            // save the new grand total when we have finished
            //                   this is from the prefs               this is this session
            PlayerPrefs.SetInt("GrandTotal", lastGrandTotal + lifeRight);
            PlayerPrefs.SetInt("geoGrand", geoCount + geoGrandTot);
            PlayerPrefs.SetInt("BonusTot", lastBonusCount + bonusCount);
          
        }
        //turn off pause
        if (selectedText == redBonus && Input.GetMouseButtonUp(0) || selectedText == greenBouns && Input.GetMouseButtonUp(0))
        {
            letPause = true; 
        }


        // >= keeps the saved best streak updated every frame the current streak equals or passes
        // it.
        if (yesRight >= PlayerPrefs.GetInt("RightInRow")) {
            PlayerPrefs.SetInt("RightInRow", yesRight);
        }

        // totally correct bonus!!!!!
        if (totRight == 10)
        {
            // add some bonus points
            gamePOINTS+= 700;
            
            Instantiate(plusSev);
            totRight=0;
            
        }
        
        // move the geos down into the site and start the sound

        if ((currentTimeI == geoSpawn + 1) && geoStartPlayed == false)
        {
            if (PlayerPrefs.GetInt("effectsON") == 0)
            {
                audio.PlayOneShot(geoStart,0.7f);
            }
            geoStartPlayed = true;
        }
        
        if (currentTimeI == geoSpawn && hasCastGeo == false)
        {
            castGeo();
            hasCastGeo = true;
        }

        // if they select geos turn off the selection and check to see if they are new, if so save it, then give back
        if (selectedText == geoTexture && Input.GetMouseButtonUp(0))
        {
            // if its a new geo add it onto the count
            if (!PlayerPrefs.HasKey("geo"+theLevel))
            {
                geoCount++;
                PlayerPrefs.SetInt("geo" + theLevel, 1);
            }
            // create the burst and sound
            Instantiate(geoPopPartical,geoBonusPosition,Quaternion.identity);
            camhits.GetComponent<cameraRayHit>().turnBlack();
            letPause = true;
        }

        // check the pref for geo0 in the level

        if (PlayerPrefs.HasKey("geo" + theLevel))
        {
            // if we have the geo, draw the image for the lvl picker
            grabIsoPic.SetActive(true);
        }
        else
        {
            // if we dont have the geo for a certain level hide the picture
            grabIsoPic.SetActive(false);
        }
        
        // check for the count of right hits being zero after the loop is complete and turn off the rings

        if (yesRight == 0 && ringOn)
        {
            bonusSoundDown();
            ringOn = false;
            ringSound = false;
        }

        // Plays the ring-up sound once, on the eleventh right pick in a row.
        if (yesRight == 11 && ringSound == false)
            
        {
            if (PlayerPrefs.GetInt("effectsON") == 0)
            {
                audio.PlayOneShot(bonusUp,0.7f);
            }
            ringSound = true;
        }

        // dont allow the bonus to drop below 0
        if (gamePOINTS<0) {
            gamePOINTS=0;
        }

        // check for the red bonus orb hit
        if (selectedText == redBonus && Input.GetMouseButtonUp(0)) {
            gamePOINTS+= 3500;
            
            Instantiate(plusThreeFive);
            Destroy(theRedBonus);
            // burst from last known position
            Instantiate(bonusBurst,lastBonusPosition,Quaternion.identity);

            // shake the device
            Handheld.Vibrate();
            //play touch sound
            bonusPop();
            // move the pick away
            camhits.GetComponent<cameraRayHit>().turnBlack();
            // show a grab cube logo
            bonusCubeSnatched = true;
            // count the bonus cubes picked up over the whole level
            bonusCount++;
        }

        // check for the green bonus orb hit
        if (selectedText == greenBouns && Input.GetMouseButtonUp(0)) {
            // spawn a rospy looking +10 seconds
            Instantiate(tenSecond);
            // Adds ten seconds to the clock; the level end check uses the new value from the next
            // frame.
            currentTimeF+=10;
            
            Destroy(theGreenBonus);
            Instantiate(bonusBurst,lastBonusPosition,Quaternion.identity);
            // shake the device
            Handheld.Vibrate();
            //play touch sound
            bonusPop();
            // move the pick away
            camhits.GetComponent<cameraRayHit>().turnBlack();
            // show a grab cube logo
            bonusCubeSnatched = true;
            // count the bonus cubes picked up over the whole level
            bonusCount++;
        }
        // check for the orange bonus orb hit
        if (selectedText == orangeBonus && Input.GetMouseButtonUp(0))
        {
            // show a grab cube logo
            bonusCubeSnatched = true;
            // count the bonus cubes picked up over the whole level
            bonusCount++;
            // move the pick away
            camhits.GetComponent<cameraRayHit>().turnBlack();
        }

        // show or hide the grab cube logo
        if (bonusCubeSnatched)
        {
            grabCubePic.SetActive(true);
        }
        else
        {
            grabCubePic.SetActive(false);
        }

        // check for the random time to hit, always use whole numbers, pick the color and spawn the right one, play sound
        if (currentTimeI == spawnRand && pullTimer.GetComponent<countDown>().countFinished && hasCastBonus == false)
        {
            randomSpawnPick();
            //tell the sys to spawn the orb
            Instantiate(bonusOne);
            // set the mo sound so we dont play sound repeatedly
            bonusSpawnSound();
            hasCastBonus = true;
            letPause = false;
        }

        // the cube has fallen below the camera
        // red bonus
        if (theRedBonus && currentTimeI <= spawnRand - 3.5f)
        {
            // destroy it
            Destroy(theRedBonus);
            
            letPause = true;
        }
        // green
        if (theGreenBonus && currentTimeI <= spawnRand - 3.5f)
        {
            // destroy it
            Destroy(theGreenBonus);
       
            letPause = true;
        }

        // win lose sound

        if (gamePOINTS >= scoreNeed && timeUp && PlayerPrefs.GetInt("effectsON") == 0 && playwin == false)
        {
            playwin = true;
            winner();
        }

        if (gamePOINTS < scoreNeed && timeUp && PlayerPrefs.GetInt("effectsON") == 0 && playfail == false)
        {
            playfail = true;
            loser();
        }


        // Starts a new coroutine every frame after a win; each writes the same stored total plus
        // session count, so the result does not grow.
        if ( gamePOINTS>= scoreNeed && timeUp)
        {
            StartCoroutine(AddLifePoints());
        }
        
	}// end update
    //turn on the rings and up the score 2x
    void buildPowerUp() {
        twoRing.SetActive(true);
    }

    void buildPowerDown()
    {
        twoRing.SetActive(false);
    }
    void bonusSoundDown() {
        if (PlayerPrefs.GetInt("effectsON") == 0) {
            audio.PlayOneShot(bonusDown,0.7f);
        }
    }

    // when you win play this sound
    public void winner() {
        if (PlayerPrefs.GetInt("effectsON") == 0)
        {
            audio.PlayOneShot(applauseTrack,0.4f);
        }

    }

    //when you lose play this
    public void loser()
    {
        
        if (PlayerPrefs.GetInt("effectsON") == 0)
        {
            audio.PlayOneShot(failingTrack,0.7f);
        }
            

    }



    public void bonusSpawnSound()
    {
        if (PlayerPrefs.GetInt("effectsON") == 0)
        {

            audio.PlayOneShot(bonusSpawn, 0.4f);
        }
       

    }

    //the bonus cube touch sound burst
    public void bonusPop()
    {
        if (PlayerPrefs.GetInt("effectsON") == 0)
        {
            audio.PlayOneShot(bounsPopSound, 0.3f);
        }
    }

    public void castGeo() {
        // cast the geo
        Instantiate(geoPrefab);
        letPause = false;
        hasCastGeo = true;
    }


    // pick a random number between one and two and spawn that cube
    public void randomSpawnPick() {
        // Random.Range with ints leaves out the top value, so picker is 1 or 2 with even odds.
        picker = Random.Range(1, 3);
        switch (picker)
        {
            case 1:
                bonusOne = pickedRed;
                break;

            case 2:
                bonusOne = pickedGreen;
                break;

            default:
                bonusOne = pickedRed;
                break;

        }
    }
    // wait a moment and then save the lifetime right count
    IEnumerator AddLifePoints() {
        yield return new WaitForSeconds(.1f);
        // Stored total plus this session; a win only, since this coroutine is started only when
        // the target is met.
        PlayerPrefs.SetInt("LifeRight",fetchLifePref + lifeRight);
    
    }

    void OnApplicationQuit() {
        // only save things if the game is not over
        if (gamePOINTS <= scoreNeed && currentTimeI <= maxLvlTime){
            // zero out the last saved point on quit
            PlayerPrefs.SetInt("CurrentYes", 0);
            // reset back to whats in prefs
            PlayerPrefs.SetInt("RightInRow",startRightRow);
        }
    }
   
    
} // end class

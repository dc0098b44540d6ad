using UnityEngine;

/// <summary>
/// Holds per-level settings and saves the unlock flag and high score when the score reaches
/// hitScore.
/// </summary>
public class currentLevelOn : MonoBehaviour {
    // number of our level
    public int pickLvl;
    public int myCurrentLVL;

    public string GetL;
    // number of hits needed to beat the level
    public int hitScore;
    // seconds alloted for level
    public float timeForLevel;

    //current score
    // used to save each levels high score
    public string saveHighName;
    public int currentLvlScoreCheck;
    public string whatsName;
    // say the next level name for the button to call the level up
    public string loadLvlName;
    public GameObject findWall;
    public GameObject getSys;
	// Use this for initialization
	void Start () {
        // The required score is read from prefs under the key in GetL, so an unset key makes the
        // target 0.
        hitScore = PlayerPrefs.GetInt(GetL);
        myCurrentLVL = pickLvl;
	}
	
	// Update is called once per frame
	void Update () {
        myCurrentLVL = pickLvl;
        currentLvlScoreCheck = getSys.GetComponent<gameControl>().gamePOINTS;
        whatsName = PlayerPrefs.GetString("open"+saveHighName,saveHighName);
        // check to see if the total right hits was enough to pass level
        if (currentLvlScoreCheck >= hitScore)
        {
            // save the name of the level we are going to
            PlayerPrefs.SetString("open" + saveHighName,saveHighName);

            // if a low score is in storage, check against gotCount and store the highest one
            if (PlayerPrefs.GetInt(saveHighName) < currentLvlScoreCheck && getSys.GetComponent<gameControl>().timeUp)
            {
                // Saved only once time is up, so a mid-level score never replaces the high score.
                PlayerPrefs.SetInt(saveHighName, currentLvlScoreCheck);
            }
        }
        
        // if the highlights are off turn off the backing
        if (PlayerPrefs.GetInt("hideBacking") == 0)
        {
            // hideBacking 0 hides the wall and 1 shows it; other values leave it unchanged.
            findWall.gameObject.SetActive(false);
        }
        // if they are on show the backing
        if (PlayerPrefs.GetInt("hideBacking") == 1)
        {
            findWall.gameObject.SetActive(true);
        }
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Picks the pass or fail sprite by comparing game points with the level's hit score.
/// </summary>
public class PassFailImage : MonoBehaviour {

	// 2 pics - pass/fail graphics

	public Image showMe;
	public Sprite passImg;	//pass pic
	public Sprite failImg;	//fail pic
	public GameObject putsysCon; //find gameobject with game control script on 
	public GameObject putMyLvl; //find gameobject with level stats
	public int dispGamePoints; //set my variable for GamePoints
	public int disPointNeed;

	/// <summary>
	/// Both values are read only once here, so later changes to gamePOINTS or hitScore do not
	/// affect the image.
	/// </summary>
	void Start () {
		dispGamePoints = putsysCon.GetComponent<gameControl>().gamePOINTS;	//set variable for gamePoints
		disPointNeed = putMyLvl.GetComponent<currentLevelOn>().hitScore;
	}

	void Update () {
		// A score equal to the needed score counts as a pass.
		if( dispGamePoints >= disPointNeed ){
		    showMe.sprite = passImg; 						//change pic to pass
		}else{
		    showMe.sprite = failImg; 						//change pic to fail
		}
	}
}

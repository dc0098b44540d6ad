using UnityEngine;

public class OpenLevelListPaused : MonoBehaviour {

	//some 2d sheets to laucnh over pause menu

	public GameObject openList; //sheet 
	public GameObject closePauseMenu; //open or close underlying objects
	public GameObject closeLevelEnd;
	public GameObject putSysCon; //find gameobject with game control


	/// <summary>
	/// Both the pause menu and the level end panel are hidden while the list is open.
	/// </summary>
	public void openLevelList(){
		openList.SetActive(true);
		closePauseMenu.SetActive(false);
		closeLevelEnd.SetActive(false);
	}

	/// <summary>
	/// Only the level end panel is restored, and only once time is up; the pause menu stays hidden.
	/// </summary>
	public void closeLevelList(){
		openList.SetActive(false);

		if( putSysCon.GetComponent<gameControl>().timeUp ){
			closeLevelEnd.SetActive(true);
		}

	}

}

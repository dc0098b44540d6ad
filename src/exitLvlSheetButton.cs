/*
 * Switches menu panels: each public method shows one assigned object and hides another, moving
 * between the level sheets, the achievement sheet and the main menu.
 */
using UnityEngine;

public class exitLvlSheetButton : MonoBehaviour {
    public GameObject mainLvlSheet;
    public GameObject bringBackMenu;
    public GameObject currentSheet;
    public GameObject masterSheet;
    public GameObject achiveSheet;
	
    public void exitLvlSheet() {
        bringBackMenu.SetActive(true);
        mainLvlSheet.SetActive(false);
    }

    public void slideToMaster() {
        masterSheet.SetActive(true);
        currentSheet.SetActive(false);
    }

    public void exitAchive(){
        achiveSheet.SetActive(false);
        bringBackMenu.SetActive(true);
    }
}

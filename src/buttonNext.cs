/*
 * Loads the scene named by enterNextLvl whenever nextLvlButton is called.
 */
using UnityEngine;

public class buttonNext : MonoBehaviour {
    public string enterNextLvl;
    

    public void nextLvlButton()
    {
        Application.LoadLevel(enterNextLvl);
    }
}

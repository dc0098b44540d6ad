/*
 * Loads putLevel if the tut key exists, and otherwise loads the lvl_Tut scene.
 */
using UnityEngine;

public class startUpLevel : MonoBehaviour {
	public string putLevel;

	public void openNewLevel () {
		if(PlayerPrefs.HasKey("tut"))
		{
			Application.LoadLevel(putLevel);
		}
		else
		{
			Application.LoadLevel("lvl_Tut");
		}
	}
}

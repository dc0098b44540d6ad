/*
 * goToMain loads the lvl_launch scene by name.
 */
using UnityEngine;

public class returnMain : MonoBehaviour {
	public void goToMain () {
		Application.LoadLevel ("lvl_launch");
	}
	
}

using UnityEngine;

public class bonusPosition : MonoBehaviour {

	//saves the last 3d positon of the last bonus object 
	//so that a small explosion can emmit when that last one is clicked

	public Vector3 myPosition;


	void Start () {
	
	}
	

	/// <summary>
	/// GameObject.Find runs every frame; the most recently updated bonus object is the one whose
	/// position is recorded.
	/// </summary>
	void Update () {
		 myPosition = transform.position;
		 GameObject.Find("SystemControl").GetComponent<gameControl>().lastBonusPosition = myPosition;
	}
}

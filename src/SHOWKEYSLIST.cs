using UnityEngine;
using UnityEngine.UI;

public class SHOWKEYSLIST : MonoBehaviour {

	public Text showLvl;

	//references to pref points of level
	public int getKeyMin; //get min point to unlock level
	public string inputLvl; //getmin key 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		   // An inputLvl such as "L3" reads the value KEYMASTER stored; a missing key reads as 0.
		   getKeyMin = PlayerPrefs.GetInt(inputLvl); //which min unlock point to get from pref
		   showLvl.text = "" + getKeyMin;
		   // Fetched after the write, so the Inspector Text is used only in the first frame.
		   showLvl = GetComponentInChildren<Text>();
	
	}
}

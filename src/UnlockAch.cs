using UnityEngine;
using UnityEngine.UI;

public class UnlockAch : MonoBehaviour {

	public string whatAch;
	public GameObject grabStars; //gameobject with UI highlights over target in array
	public Text currentText; //name of achievment


	// Use this for initialization
	
	void Start () {
	   // An alpha of 45 out of 255 shows the locked text faint.
	   currentText.GetComponentInChildren<Text>().color = new Color32(255,255,255,45); //set text to grey
	   grabStars.GetComponentInChildren<CanvasGroup>().alpha = 0.1f; //set Stars to be mostly transparent
	   
	   // Only the presence of the key counts, so any stored value unlocks the highlight.
	   if( PlayerPrefs.HasKey(whatAch) ){
	   	  grabStars.GetComponentInChildren<CanvasGroup>().alpha = 1f; //make Stars visable
	   	  currentText.GetComponentInChildren<Text>().color = new Color32(255,19,190,255); //change text color
	   }
	}
}

/*
 * On every enable, waits two seconds, then makes this object's Button interactable.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ButtonWait : MonoBehaviour {

	void  OnEnable (){
		StartCoroutine( timeOutButton() );
	}

	IEnumerator  timeOutButton (){
		yield return new WaitForSeconds(2f);
		GetComponent<Button>().interactable = true;
	}
}

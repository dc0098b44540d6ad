/*
 * PowerUp and PowerDown show or hide the particle system by switching its GameObject on or off.
 */
using UnityEngine;


public class particleControl : MonoBehaviour {
	public ParticleSystem power;



	public void PowerUp () {
		power.gameObject.SetActive (true);
	}

	
	public void PowerDown () {
		power.gameObject.SetActive (false);
	}

}

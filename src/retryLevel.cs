/*
 * pushRetry reloads the current level, reading its scene name from currentLevelOn.loadLvlName.
 */
using UnityEngine;


public class retryLevel : MonoBehaviour
{
		public string findlevel;
		public GameObject putMyLvl;


		public void pushRetry ()
		{

				findlevel = putMyLvl.GetComponent<currentLevelOn> ().loadLvlName;
				Application.LoadLevel (findlevel);
		
		}

}

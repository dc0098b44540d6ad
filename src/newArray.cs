/*
 * Picks one of five shape objects at random, never the same index twice in a row, activates it,
 * and records it and its constantRotation texture.
 */
using System;
using UnityEngine;

	public class newArray : MonoBehaviour
	{
	public GameObject[] visCubes;
	
	[Header("Game Shapes")]
	[Space(5)]
	public GameObject object0;
	public GameObject object1;
	public GameObject object2;
	public GameObject object3;
	public GameObject object4;

	[Header("Number of Shapes")]
	public float firstSpawnInArray;
	public float lastSpawnInArray;

	public int finalPick;
	int lastPick;
	float pickBlock;

	public GameObject chosenBlock;
	public GameObject findingLevel;
	public GameObject pullBox;
	public Texture2D justSpawnTexts;
	
	public void ShowNewBlock () {
		// With both picks at their default of 0, the first call draws; the loop keeps drawing
		// until the index differs from lastPick.
		while (finalPick == lastPick){
			
			visCubes = new GameObject[5];
			
			visCubes [0] = object0;
			visCubes [1] = object1;
			visCubes [2] = object2;
			visCubes [3] = object3;
			visCubes [4] = object4;
			// The float Random.Range includes both ends and RoundToInt snaps to the nearest index,
			// so 2.6 becomes 3; results must round to 0 through 4 to fit the array.
			pickBlock = UnityEngine.Random.Range (firstSpawnInArray, lastSpawnInArray);
			finalPick = Mathf.RoundToInt (pickBlock);
		}
		
		if (finalPick != lastPick ){
			pullBox = visCubes [finalPick];
			pullBox.gameObject.SetActive (true);
			justSpawnTexts = pullBox.GetComponent<constantRotation> ().mySkinColor;
			chosenBlock = visCubes [finalPick];
			lastPick = finalPick;
		}
	}
	}

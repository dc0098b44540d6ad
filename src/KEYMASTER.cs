/*
 * Copies fifty-nine inspector-set integers into PlayerPrefs under keys L1 through L59 when the
 * object starts, so other scripts can read a level's value by key. Each field maps to exactly one
 * key, numbered by the level in its name, and SetStandars can be called again to reapply them.
 * Because the write happens on every Start, values edited in the inspector replace whatever was
 * stored before.
 */
using UnityEngine;

public class KEYMASTER : MonoBehaviour {

	/// <summary>
	/// The headers only group fields in the inspector; a field left unset stays 0 and is written as
	/// 0.
	/// </summary>
	[Header ("Levels 1 - 9")]
	public int setMinOne;
	public int setMinTwo;
	public int setMinThree;
	public int setMinFour;
	public int setMinFive;
	public int setMinSix;
	public int setMinSeven;
	public int setMinEight;
	public int setMinNine;
	[Header ("Levels 10 - 19")]
	public int setMinTen;
	public int setMinEleven;
	public int setMinTwelve;
	public int setMinThirteen;
	public int setMinFourteen;
	public int setMinFifteen;
	public int setMinSixteen;
	public int setMinSeventeen;
	public int setMinEighteen;
	public int setMinNineteen;
	[Header ("Levels 20 - 29")]
	public int setMinTwenty;
	public int setMinTwentyone;
	public int setMinTwentytwo;
	public int setMinTwentythree;
	public int setMinTwentyfour;
	public int setMinTwentyfive;
	public int setMinTwentysix;
	public int setMinTwentyseven;
	public int setMinTwentyeight;
	public int setMinTwentynine;
	[Header ("Levels 30 - 39")]
	public int setMinThirty;
	public int setMinThirtyone;
	public int setMinThirtytwo;
	public int setMinThirtythree;
	public int setMinThirtyfour;
	public int setMinThirtyfive;
	public int setMinThirtysix;
	public int setMinThirtyseven;
	public int setMinThirtyeight;
	public int setMinThirtynine;
	[Header ("Levels 40 - 49")]
	public int setMinFourty;
	public int setMinFourtyone;
	public int setMinFourtytwo;
	public int setMinFourtythree;
	public int setMinFourtyfour;
	public int setMinFourtyfive;
	public int setMinFourtysix;
	public int setMinFourtyseven;
	public int setMinFourtyeight;
	public int setMinFourtynine;
	[Header ("Levels 50 - 59")]
	public int setMinFifty;
	public int setMinFiftyone;
	public int setMinFiftytwo;
	public int setMinFiftythree;
	public int setMinFiftyfour;
	public int setMinFiftyfive;
	public int setMinFiftysix;
	public int setMinFiftyseven;
	public int setMinFiftyeight;
	public int setMinFiftynine;


	// Use this for initialization
	void Start () {
	    
       // Runs once per instance, on the first frame it is enabled, and any stored L values are
       // overwritten then.
       SetStandars();   

	}

	/// <summary>
	/// Public, so a UI event or another script can push the values again; the order of the calls
	/// does not matter because every key is distinct.
	/// </summary>
	public void SetStandars(){


		   
		// The key is L plus the level number written in the field name: setMinOne goes to L1,
		// setMinSeven to L7.
		PlayerPrefs.SetInt("L1", setMinOne);
		PlayerPrefs.SetInt("L2", setMinTwo);
		PlayerPrefs.SetInt("L3", setMinThree);
		PlayerPrefs.SetInt("L4", setMinFour);
		PlayerPrefs.SetInt("L5", setMinFive);
		PlayerPrefs.SetInt("L6", setMinSix);
		PlayerPrefs.SetInt("L7", setMinSeven);

		PlayerPrefs.SetInt("L8", setMinEight);
		PlayerPrefs.SetInt("L9", setMinNine);
		// Two-digit levels keep the same scheme: setMinTen writes L10, setMinFiftynine writes L59.
		PlayerPrefs.SetInt("L10", setMinTen);

		PlayerPrefs.SetInt("L11", setMinEleven);
		PlayerPrefs.SetInt("L12", setMinTwelve);
		PlayerPrefs.SetInt("L13", setMinThirteen);
		PlayerPrefs.SetInt("L14", setMinFourteen);
		PlayerPrefs.SetInt("L15", setMinFifteen);
		PlayerPrefs.SetInt("L16", setMinSixteen);
		PlayerPrefs.SetInt("L17", setMinSeventeen);
		PlayerPrefs.SetInt("L18", setMinEighteen);
		PlayerPrefs.SetInt("L19", setMinNineteen);
		PlayerPrefs.SetInt("L20", setMinTwenty);
		PlayerPrefs.SetInt("L21", setMinTwentyone);
		PlayerPrefs.SetInt("L22", setMinTwentytwo);
		PlayerPrefs.SetInt("L23", setMinTwentythree);
		PlayerPrefs.SetInt("L24", setMinTwentyfour);
		PlayerPrefs.SetInt("L25", setMinTwentyfive);
		PlayerPrefs.SetInt("L26", setMinTwentysix);
		PlayerPrefs.SetInt("L27", setMinTwentyseven);
		PlayerPrefs.SetInt("L28", setMinTwentyeight);
		PlayerPrefs.SetInt("L29", setMinTwentynine);
		PlayerPrefs.SetInt("L30", setMinThirty);

		PlayerPrefs.SetInt("L31", setMinThirtyone);
		PlayerPrefs.SetInt("L32", setMinThirtytwo);
		PlayerPrefs.SetInt("L33", setMinThirtythree);
		PlayerPrefs.SetInt("L34", setMinThirtyfour);
		PlayerPrefs.SetInt("L35", setMinThirtyfive);
		PlayerPrefs.SetInt("L36", setMinThirtysix);
		PlayerPrefs.SetInt("L37", setMinThirtyseven);
		PlayerPrefs.SetInt("L38", setMinThirtyeight);
		PlayerPrefs.SetInt("L39", setMinThirtynine);
		PlayerPrefs.SetInt("L40", setMinFourty);
		PlayerPrefs.SetInt("L41", setMinFourtyone);
		PlayerPrefs.SetInt("L42", setMinFourtytwo);
		PlayerPrefs.SetInt("L43", setMinFourtythree);
		PlayerPrefs.SetInt("L44", setMinFourtyfour);
		PlayerPrefs.SetInt("L45", setMinFourtyfive);
		PlayerPrefs.SetInt("L46", setMinFourtysix);
		PlayerPrefs.SetInt("L47", setMinFourtyseven);
		PlayerPrefs.SetInt("L48", setMinFourtyeight);
		PlayerPrefs.SetInt("L49", setMinFourtynine);
		PlayerPrefs.SetInt("L50", setMinFifty);

		PlayerPrefs.SetInt("L51", setMinFiftyone);
		PlayerPrefs.SetInt("L52", setMinFiftytwo);
		PlayerPrefs.SetInt("L53", setMinFiftythree);
		PlayerPrefs.SetInt("L54", setMinFiftyfour);
		PlayerPrefs.SetInt("L55", setMinFiftyfive);
		PlayerPrefs.SetInt("L56", setMinFiftysix);
		PlayerPrefs.SetInt("L57", setMinFiftyseven);
		PlayerPrefs.SetInt("L58", setMinFiftyeight);
		// A reader such as SHOWKEYSLIST, whose inputLvl holds a key string, gets these values back
		// with PlayerPrefs.GetInt; an L key with no field here, such as L60, reads as 0. Adding a
		// level needs both a new field and a new SetInt line.
		PlayerPrefs.SetInt("L59", setMinFiftynine);



	}
}

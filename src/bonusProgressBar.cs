using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives a radial fill from the saved lifetime bonus count, showing nothing until that count
/// reaches maxTotalRight.
/// </summary>
public class bonusProgressBar : MonoBehaviour {
    // vars to split up the score
    public int maxTotalRight;
    public int showLifeRight;
    public int dividedBy;
    public float fillAmounts;
    public float divideMod;
	
	// Where the magic begins! Updated every frame
	void Update () {
        showLifeRight = PlayerPrefs.GetInt("BonusTot");
        // split them up in pieces
        if (PlayerPrefs.GetInt("BonusTot")>= maxTotalRight){
            // Float casts keep the fraction, so 15 bonuses with dividedBy 10 give 1.5 rather than
            // 1; dividedBy of zero gives infinity.
            fillAmounts = ((float)PlayerPrefs.GetInt("BonusTot")/(float)dividedBy);
            // add it to the progress image
            gameObject.GetComponent<Image>().fillAmount = fillAmounts / divideMod;
        }
        // until we get there leave them at 0
        else {
            fillAmounts = 0;
            gameObject.GetComponent<Image>().fillAmount = fillAmounts;
        }
        
	}
}

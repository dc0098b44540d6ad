using UnityEngine;


/// <summary>
/// Sums achievement points from unlock keys once, at Start, and then writes that total to prefs
/// every frame.
/// </summary>
public class achieve : MonoBehaviour {

	public int _grandAch;

	// Use this for initialization
	void Start () {
	
	   // Run-based (RightInRow) unlocks are never removed, so they keep their points even if the
	   // count later drops.
	   if(PlayerPrefs.GetInt("RightInRow") >= 50 && !PlayerPrefs.HasKey("firstFifty")){ //if score reaches 50, unlock
	   	    PlayerPrefs.SetInt("firstFifty", 1);
	   }

	   if( PlayerPrefs.HasKey("firstFifty") ){
	   	    _grandAch += 10; //add points
	   }


	   if(PlayerPrefs.GetInt("RightInRow") >= 100 && !PlayerPrefs.HasKey("firstHun")){ //if score reaches 100, unlock
	   	    PlayerPrefs.SetInt("firstHun", 1);
	   }

	   if( PlayerPrefs.HasKey("firstHun") ){
	   	    _grandAch += 15; //add points
	   }

	   if(PlayerPrefs.GetInt("RightInRow") >= 200 && !PlayerPrefs.HasKey("firstTwoHun")){ //if score reaches 200, unlock
	   	    PlayerPrefs.SetInt("firstTwoHun", 1);
	   }

	   if( PlayerPrefs.HasKey("firstTwoHun") ){
	   	    _grandAch += 25; //add points
	   }
	   if(PlayerPrefs.GetInt("RightInRow") >= 500 && !PlayerPrefs.HasKey("firstFiveHun")){ //if score reaches 500, unlock
	   	    PlayerPrefs.SetInt("firstFiveHun", 1);
	   }

	   if( PlayerPrefs.HasKey("firstFiveHun") ){
	   	    _grandAch += 50; //add points
	   }
	   if(PlayerPrefs.GetInt("RightInRow") >= 1000 && !PlayerPrefs.HasKey("firstThou")){ //if score reaches 1000, unlock
	   	    PlayerPrefs.SetInt("firstThou", 1);
	   }

	   if( PlayerPrefs.HasKey("firstThou") ){
	   	    _grandAch += 100; //add points
	   }

	   // GrandTotal unlocks are cleared again once the total drops below the threshold, so their
	   // points can be lost.
	   if(PlayerPrefs.GetInt("GrandTotal") >= 1000 && !PlayerPrefs.HasKey("GrandThou")){ //if GrandTotal reaches 1000
	   	    PlayerPrefs.SetInt("GrandThou", 1);
	   }
	   // Must come before the HasKey check, otherwise a stale key would still add its points in
	   // this run.
	   if(PlayerPrefs.GetInt("GrandTotal") < 1000){		//if GrandTotal falls under 1000 - delete pref
	        PlayerPrefs.DeleteKey("GrandThou");
	   }

	   if( PlayerPrefs.HasKey("GrandThou") ){
	   	    _grandAch += 15; //add points
	   }
	   if(PlayerPrefs.GetInt("GrandTotal") >= 3000 && !PlayerPrefs.HasKey("GrandThreeThou")){ //if GrandTotal reaches 3000
	   	    PlayerPrefs.SetInt("GrandThreeThou", 1);
	   }
	   if(PlayerPrefs.GetInt("GrandTotal") < 3000){		//if GrandTotal falls under 3000 - delete pref
	        PlayerPrefs.DeleteKey("GrandThreeThou");
	   }

	   if( PlayerPrefs.HasKey("GrandThreeThou") ){
	   	    _grandAch += 20; //add points
	   }
	   if(PlayerPrefs.GetInt("GrandTotal") >= 6000 && !PlayerPrefs.HasKey("GrandSixThou")){ //if GrandTotal reaches 6000
	   	    PlayerPrefs.SetInt("GrandSixThou", 1);
	   }
	   if(PlayerPrefs.GetInt("GrandTotal") < 6000){		//if GrandTotal falls under 6000 - delete pref
	        PlayerPrefs.DeleteKey("GrandSixThou");
	   }

	   if( PlayerPrefs.HasKey("GrandSixThou") ){
	   	    _grandAch += 25; //add points
	   }
	   if(PlayerPrefs.GetInt("GrandTotal") >= 10000 && !PlayerPrefs.HasKey("GrandTenThou")){ //if GrandTotal reaches 10000
	   	    PlayerPrefs.SetInt("GrandTenThou", 1);
	   }
	   if(PlayerPrefs.GetInt("GrandTotal") < 10000){		//if GrandTotal falls under 10000 - delete pref
	        PlayerPrefs.DeleteKey("GrandTenThou");
	   }

	   if( PlayerPrefs.HasKey("GrandTenThou") ){
	   	    _grandAch += 50; //add points
	   }

	   // Bonus and geoGrand unlocks are permanent, like the RightInRow ones.
	   if(PlayerPrefs.GetInt("BonusTot") >= 20 && !PlayerPrefs.HasKey("BonusTwen")){ //if BonusTotal reaches 20
	   	    PlayerPrefs.SetInt("BonusTwen", 1);
	   }
	   if( PlayerPrefs.HasKey("BonusTwen") ){
	   	    _grandAch += 10; //add points
	   }
	   
	   if(PlayerPrefs.GetInt("BonusTot") >= 50 && !PlayerPrefs.HasKey("BonusFif")){ //if BonusTotal reaches 50
	   	    PlayerPrefs.SetInt("BonusFif", 1);
	   }
	   if( PlayerPrefs.HasKey("BonusFif") ){
	   	    _grandAch += 10; //add points
	   }

	   if(PlayerPrefs.GetInt("BonusTot") >= 100 && !PlayerPrefs.HasKey("BonusHun")){ //if BonusTotal reaches 100
	   	    PlayerPrefs.SetInt("BonusHun", 1);
	   }
	   if( PlayerPrefs.HasKey("BonusHun") ){
	   	    _grandAch += 10; //add points
	   }

	   if(PlayerPrefs.GetInt("BonusTot") >= 200 && !PlayerPrefs.HasKey("BonusTwoHun")){ //if BonusTotal reaches 200
	   	    PlayerPrefs.SetInt("BonusTwoHun", 1);
	   }
	   if( PlayerPrefs.HasKey("BonusTwoHun") ){
	   	    _grandAch += 10; //add points
	   }
	   
	   // Every unlock held gives 10+15+25+50+100 + 15+20+25+50 + 10*4 + 25+50+150 = 575 points.
	   if(PlayerPrefs.GetInt("geoGrand") >= 5 && !PlayerPrefs.HasKey("triFive")){ //if geoTriangle reaches 5
	   	    PlayerPrefs.SetInt("triFive", 1);
	   }
	   if( PlayerPrefs.HasKey("triFive") ){
	   	    _grandAch += 25; //add points
	   }

	   if(PlayerPrefs.GetInt("geoGrand") >= 10 && !PlayerPrefs.HasKey("triTen")){ //if geoTriangle reaches 10
	   	    PlayerPrefs.SetInt("triTen", 1);
	   }
	   if( PlayerPrefs.HasKey("triTen") ){
	   	    _grandAch += 50; //add points
	   }

	   if(PlayerPrefs.GetInt("geoGrand") >= 25 && !PlayerPrefs.HasKey("triTwoFive")){ //if geoTriangle reaches 25
	   	    PlayerPrefs.SetInt("triTwoFive", 1);
	   }
	   if( PlayerPrefs.HasKey("triTwoFive") ){
	   	    _grandAch += 150; //add points
	   }

	}

	/// <summary>
	/// _grandAch is never recomputed, so unlocks made after Start are not counted until the next
	/// load.
	/// </summary>
	void Update () {
	   PlayerPrefs.SetInt("achPoints", _grandAch); //add total points to player prefs for achpoints
	}
}

using System;
using UnityEngine;

// The start: plays one level through the real scripts as a player would, tapping each shown
// shape's block, and any bonus orb or geo, until time is up; then prints what the scripts saved.
var lvl = new Level ();
int points = 0, after = 30;
while (after > 0) {
	var orb = GameObject.Find ("bonusRed(Clone)") ?? GameObject.Find ("bonusGreen(Clone)");
	var geo = GameObject.Find ("geo(Clone)");
	var shape = lvl.picker.pullBox;
	if (orb != null || geo != null) lvl.Tap (orb ?? geo);
	else if (shape != null && shape.activeSelf && lvl.game.spawnTime > 0.4f) lvl.Tap (lvl.BlockFor (lvl.picker.justSpawnTexts));
	else Host.Frame (1 / 60f);
	if (lvl.game.gamePOINTS != points) Console.WriteLine ((lvl.game.gamePOINTS > points ? "+" : "") + (lvl.game.gamePOINTS - points) + " -> " + lvl.game.gamePOINTS);
	points = lvl.game.gamePOINTS;
	if (lvl.game.timeUp) after--;
}
Console.WriteLine ("points " + points + " / goal " + lvl.level.hitScore + ": " + (points >= lvl.level.hitScore ? "pass" : "fail"));
Console.WriteLine ("RightInRow " + PlayerPrefs.GetInt ("RightInRow") + ", GrandTotal " + PlayerPrefs.GetInt ("GrandTotal")
	+ ", high score " + PlayerPrefs.GetInt ("lvl1") + ", unlock key " + PlayerPrefs.GetString ("openlvl1", "(not set)"));

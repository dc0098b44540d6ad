/*
 * Plays the example level frame by frame through Host and checks the level scripts: countdown,
 * scoring and streaks, penalties, timed-out blocks, red and green orbs, the geo bonus, the pass
 * and fail end screens, the in-game displays and pausing. Each test builds a fresh Level and
 * usually calls Begin so the first shape is already showing. It then taps the matching block with
 * Right or a non-matching one with Wrong. Results are read from component fields, active flags,
 * PlayerPrefs and the names of clips each AudioSource played.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static scene, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Countdown, play, bonuses, level end, in-game display and pause, in the level that the example builds.</summary>
public class LevelTests {
	/// <summary>
	/// One frame at 60 frames per second.
	/// </summary>
	const float dt = 1 / 60f;

	/// <summary>Runs the countdown and one frame more, in which the first shape is shown. In a short
	/// level no block times out, so the points hold to the end.</summary>
	static Level Begin (Level l) {
		// maxSpawn must be raised before play starts. The default 60 s level keeps 3, which
		// ABlockLeftTooLongCosts300 relies on.
		if (l.level.timeForLevel < 60) l.game.maxSpawn = 100;
		l.RunCountDown ();
		// This extra frame is the one in which the first shape appears.
		Host.Frame (dt);
		return l;
	}

	public static void Right (Level l) {
		// justSpawnTexts is the texture of the shape now shown, and BlockFor maps it to the block
		// carrying that same texture, so this is always a correct tap.
		l.Tap (l.BlockFor (l.picker.justSpawnTexts));
		// The frame lets the tap take effect before the caller asserts anything.
		Host.Frame (dt);
	}

	public static void Wrong (Level l) {
		// This takes the first block whose texture differs from the shown shape. With five
		// distinct shapes, such a block always exists.
		l.Tap (l.blocks.First (b => b.GetComponent<touchBlocks> ().mySkinColor != l.picker.justSpawnTexts));
		Host.Frame (dt);
	}

	static string[] Played (GameObject g) {
		// Returns the names of the clips the object's AudioSource played, in play order.
		return g.GetComponent<AudioSource> ().played.Select (c => c.name).ToArray ();
	}

	/// <summary>Brings the bonus orb of one colour a second from now and returns it once it is there.</summary>
	static GameObject Orb (Level l, bool red) {
		// Pointing both orb fields at the same prefab makes the colour certain, whichever one
		// gameControl spawns.
		if (red) l.game.pickedGreen = l.game.pickedRed;
		else l.game.pickedRed = l.game.pickedGreen;
		// spawnRand is set one below the current whole seconds, so the spawn falls a second ahead
		// and Host.Run(1.05f) passes just beyond it.
		l.game.spawnRand = l.game.currentTimeI - 1;
		Host.Run (1.05f);
		// Copies made from a prefab carry the (Clone) suffix, which is how the orb is found.
		return GameObject.Find (red ? "bonusRed(Clone)" : "bonusGreen(Clone)");
	}

	[Fact]
	public void CountdownRunsToPlayWithItsBeeps () {
		var l = new Level ();
		// At 6.3 s the countdown is still running with the goal panel up. By 6.5 s it has
		// finished, the game UI is on, the holder is off and five clips have played.
		Host.Run (6.3f);
		Assert.False (l.count.countFinished);
		Assert.False (l.gameUI.activeSelf);
		Assert.True (l.count.goalScorePan.activeSelf);
		Host.Run (0.2f);
		Assert.True (l.count.countFinished);
		Assert.True (l.gameUI.activeSelf);
		Assert.False (l.countHolder.activeSelf);
		Assert.Equal (new[] { "slide", "newCount", "newCount", "newCount", "countEnd" }, Played (l.countHolder));
	}

	[Fact]
	public void TappingTheShownShapesBlockScores () {
		var l = Begin (new Level ());
		Assert.True (l.picker.pullBox.activeSelf);
		// Block 2 already shows shapes[2] before any tap.
		Assert.Same (l.shapes[2], l.blocks[2].GetComponent<Renderer> ().material.mainTexture);
		var shown = l.picker.pullBox;
		Right (l);
		// One right tap is worth 500 points. It hides the tapped shape, moves the picker to a new
		// one and saves RightInRow as 1.
		Assert.Equal (500, l.game.gamePOINTS);
		Assert.False (shown.activeSelf);
		Assert.NotSame (shown, l.picker.pullBox);
		Assert.Equal (1, PlayerPrefs.GetInt ("RightInRow"));
		Assert.Equal ("spawn", Played (l.system)[0]);
	}

	[Fact]
	public void StreakDoublesFromTheEleventhAndEveryTenGiveABonus () {
		var l = Begin (new Level ());
		for (int i = 0; i < 10; i++) Right (l);
		// Ten right taps give 10 × 500 = 5000 plus a 700 bonus, making 5700, and the doubling is
		// not yet lit.
		Assert.Equal (10 * 500 + 700, l.game.gamePOINTS);
		Assert.False (l.game.timesTwoLIT.activeSelf);
		Right (l);
		// The eleventh right tap is worth 2 × 500 = 1000 and lights both times-two objects.
		Assert.Equal (5700 + 1000, l.game.gamePOINTS);
		Assert.True (l.game.timesTwoLIT.activeSelf);
		Assert.True (l.game.twoRing.activeSelf);
		Assert.Contains ("bonusUp", Played (l.system));
	}

	[Fact]
	public void WrongTapCostsThePenaltyBreaksTheStreakAndPointsStayAboveZeroButAnOrangeCubeDoesNot () {
		var l = Begin (new Level ());
		Wrong (l);
		// A wrong tap at 0 points leaves the score at 0 rather than -200.
		Assert.Equal (0, l.game.gamePOINTS);
		for (int i = 0; i < 11; i++) Right (l);
		// The extra cube carries orangeBonus. Tapping it leaves the 6700 points (5700 plus the
		// doubled eleventh), the streak of 11 and bonusCount of 1 unchanged.
		l.Tap (Level.Tappable (new GameObject ("orangeBonus"), l.game.orangeBonus, new Vector3 (-4, 2, 0)));
		Host.Frame (dt);
		Assert.Equal (6700, l.game.gamePOINTS);
		Assert.Equal (11, l.game.yesRight);
		Assert.Equal (1, l.game.bonusCount);
		Wrong (l);
		// With points above zero, a wrong tap removes penaltyPoints of 200, resets yesRight and
		// turns off both times-two objects.
		Assert.Equal (6700 - 200, l.game.gamePOINTS);
		Assert.Equal (0, l.game.yesRight);
		Assert.False (l.game.timesTwoLIT.activeSelf);
		Assert.False (l.game.twoRing.activeSelf);
		// There are two vibrations, one for each wrong tap in this test.
		Assert.Equal (2, Handheld.vibrations);
		Assert.Contains ("bonusDown", Played (l.system));
		// The saved RightInRow stays at 11 after the streak breaks.
		Assert.Equal (11, PlayerPrefs.GetInt ("RightInRow"));
	}

	[Fact]
	public void ABlockLeftTooLongCosts300 () {
		var l = Begin (new Level ());
		Right (l);
		Right (l);
		// In the default 60 s level maxSpawn stays at 3. After two right taps, 3.1 s without a tap
		// takes 300 from 1000 and resets the streak.
		Host.Run (3.1f);
		Assert.Equal (1000 - 300, l.game.gamePOINTS);
		Assert.Equal (0, l.game.yesRight);
	}

	[Fact]
	public void RedOrbGives3500AndLocksPauseWhileItIsThere () {
		var l = Begin (new Level ());
		var orb = Orb (l, true);
		Assert.NotNull (orb);
		// The pause button is not interactable while the orb exists.
		Assert.False (l.pauseButton.GetComponent<Button> ().interactable);
		l.Tap (orb);
		Host.Frame (dt);
		// Tapping the red orb gives 3500 points and one bonus, removes the orb, leaves a burst
		// copy and re-enables pause.
		Assert.Equal (3500, l.game.gamePOINTS);
		Assert.Equal (1, l.game.bonusCount);
		Assert.Null (GameObject.Find ("bonusRed(Clone)"));
		Assert.True (l.pauseButton.GetComponent<Button> ().interactable);
		Assert.NotNull (GameObject.Find ("bonusBurst(Clone)"));
	}

	[Fact]
	public void GreenOrbAddsTenSecondsAndAnUntouchedOrbRemovesItself () {
		var l = Begin (new Level ());
		var orb = Orb (l, false);
		float before = l.game.currentTimeF;
		l.Tap (orb);
		// No frame runs between the two readings, so the gain lies between 9.9 and 10 seconds and
		// no points are added.
		Assert.InRange (l.game.currentTimeF - before, 9.9f, 10f);
		Assert.Equal (0, l.game.gamePOINTS);

		// This second part uses a fresh Level: an untapped red orb is gone within 2.4 s, pausing
		// is allowed again and no bonus is counted.
		l = Begin (new Level ());
		Assert.NotNull (Orb (l, true));
		Host.Run (2.4f);
		Assert.Null (GameObject.Find ("bonusRed(Clone)"));
		Assert.True (l.game.letPause);
		Assert.Equal (0, l.game.bonusCount);
	}

	[Fact]
	public void GeoIsSavedOnceAndCountedTowardGeoGrand () {
		// A 1000-point, 20 s level, with geoGrand starting at 4.
		var l = new Level (1000, 20f);
		PlayerPrefs.SetInt ("geoGrand", 4);
		Begin (l);
		// geoSpawn is set the same way as spawnRand in Orb, so the geo appears about a second
		// later.
		l.game.geoSpawn = l.game.currentTimeI - 1;
		Host.Run (1.05f);
		var geo = GameObject.Find ("geo(Clone)");
		Assert.False (l.pauseButton.GetComponent<Button> ().interactable);
		l.Tap (geo);
		// The second tap on the same geo must not count again: geo1 and geoCount both end at 1.
		l.Tap (geo);
		Host.Frame (dt);
		Assert.Null (GameObject.Find ("geo(Clone)"));
		Assert.True (l.pauseButton.GetComponent<Button> ().interactable);
		Assert.Equal (1, PlayerPrefs.GetInt ("geo1"));
		Assert.Equal (1, l.game.geoCount);
		Assert.True (l.game.grabIsoPic.activeSelf);
		// Running past the end of the 20 s level adds the one geo to geoGrand, taking it from 4 to
		// 5.
		Host.Run (20f);
		Assert.Equal (5, PlayerPrefs.GetInt ("geoGrand"));
	}

	[Fact]
	public void PassingSavesTotalsHighScoreUnlockAndLifeRight () {
		// An 800-point goal over 20 s, with totals already saved so the additions can be seen.
		var l = new Level (800, 20f);
		PlayerPrefs.SetInt ("GrandTotal", 100);
		PlayerPrefs.SetInt ("BonusTot", 3);
		PlayerPrefs.SetInt ("LifeRight", 7);
		PlayerPrefs.SetInt ("lvl1", 500);
		Begin (l);
		Right (l);
		Right (l);
		// At 1000 points the next level is already unlocked, but the high score stays at 500 until
		// the level ends.
		Assert.Equal ("lvl1", PlayerPrefs.GetString ("openlvl1", null));
		Assert.Equal (500, PlayerPrefs.GetInt ("lvl1"));
		// The red orb's 3500 brings the score to 4500.
		l.Tap (Orb (l, true));
		Host.Run (22f);
		Assert.True (l.endScreen.activeSelf);
		Assert.False (l.gameUI.activeSelf);
		// At the end GrandTotal rises by the two right taps (100 to 102), BonusTot by the orb (3
		// to 4) and LifeRight by 2 (7 to 9), and 4500 replaces the saved 500.
		Assert.Equal (102, PlayerPrefs.GetInt ("GrandTotal"));
		Assert.Equal (4, PlayerPrefs.GetInt ("BonusTot"));
		Assert.Equal (9, PlayerPrefs.GetInt ("LifeRight"));
		Assert.Equal (4500, PlayerPrefs.GetInt ("lvl1"));
		Assert.Equal ("pass", l.endScreen.GetComponent<Image> ().sprite.name);
		Assert.Equal ("4500 / 800", l.endScreen.GetComponentInChildren<scoreEnd> ().GetComponent<Text> ().text);
		Assert.Equal ("Most Points: 4500", l.endScreen.GetComponentInChildren<showHighEnd> ().GetComponent<Text> ().text);
		Assert.True (l.endScreen.GetComponentInChildren<Button> ().interactable);
		Assert.Contains ("applause", Played (l.system));
		// After the level has ended, a tap no longer changes the points.
		l.Tap (l.blocks[0]);
		Assert.Equal (4500, l.game.gamePOINTS);
	}

	[Fact]
	public void FailingSavesNoHighScoreOrUnlockAndQuittingRestoresTheStreak () {
		// The 5000 goal cannot be reached with two right taps worth 1000.
		var l = new Level (5000, 20f);
		PlayerPrefs.SetInt ("RightInRow", 1);
		PlayerPrefs.SetInt ("LifeRight", 7);
		Begin (l);
		Right (l);
		Right (l);
		Assert.Equal (2, PlayerPrefs.GetInt ("RightInRow"));
		Host.Run (22f);
		Assert.False (PlayerPrefs.HasKey ("lvl1"));
		Assert.False (PlayerPrefs.HasKey ("openlvl1"));
		// On a fail LifeRight keeps its 7, while GrandTotal still counts the two right taps.
		Assert.Equal (7, PlayerPrefs.GetInt ("LifeRight"));
		Assert.Equal (2, PlayerPrefs.GetInt ("GrandTotal"));
		Assert.Equal ("fail", l.endScreen.GetComponent<Image> ().sprite.name);
		Assert.False (l.endScreen.GetComponentInChildren<Button> ().interactable);
		Assert.Contains ("failing", Played (l.system));
		// Quitting puts RightInRow back to its value from before the level, 1.
		Application.Quit ();
		Assert.Equal (1, PlayerPrefs.GetInt ("RightInRow"));

		// This level passes (1000 of 800) but stays below the saved 2000, so the high score is
		// kept.
		l = new Level (800, 20f);
		PlayerPrefs.SetInt ("lvl1", 2000);
		Begin (l);
		Right (l);
		Right (l);
		Host.Run (22f);
		Assert.Equal (2000, PlayerPrefs.GetInt ("lvl1"));
	}

	/// <summary>
	/// Text and Image are added before T, so T finds both already on its object.
	/// </summary>
	static T Shown<T> (string name) where T : Component, new() {
		var g = new GameObject (name);
		g.AddComponent<Text> ();
		g.AddComponent<Image> ();
		return g.AddComponent<T> ();
	}

	[Fact]
	public void InGameDisplayShowsPointsTimeBarsStreakGoalAndLevel () {
		var l = new Level (4000, 60f);
		var fill = Shown<displayScore> ("fill");
		fill.putSysControl = l.system;
		var clock = Shown<timeShow> ("clock");
		clock.curLvlStats = l.myLevel;
		clock.putSysIn = l.system;
		var plus = Shown<addScoreBarText> ("plus");
		plus.grabPlusPoints = l.system;
		plus.addScoreDisp = plus.GetComponent<Text> ();
		// With 500 per block, the plus text reads "+ 500".
		l.game.pointsToAddPerBlock = 500;
		var goal = Shown<minScoreText> ("goal");
		goal.grabLvl = l.myLevel;
		goal.goalNumber = goal.GetComponent<Text> ();
		goal.goalTime = new GameObject ("goalTime").AddComponent<Text> ();
		var number = Shown<dispLevel> ("number");
		number.showMe = number.GetComponent<Text> ();
		var mirror = Shown<displayText> ("mirror");
		mirror.showText = mirror.GetComponent<Text> ();
		mirror.putMyLevel = l.myLevel;
		Begin (l);
		Right (l);
		Right (l);
		// One more frame lets the displays catch up with the second tap.
		Host.Frame (dt);
		string Shows (string name) { return GameObject.Find (name).GetComponentInChildren<Text> ().text; }
		Assert.Equal ("1000", Shows ("Points"));
		Assert.Equal ("59", Shows ("Time"));
		Assert.Equal ("2", Shows ("RightInRow"));
		// The score bar is 1000 of the 4000 goal, which is 0.25, and the clock bar is 59 of 60
		// seconds.
		Assert.Equal (0.25f, fill.GetComponent<Image> ().fillAmount);
		Assert.Equal (59 / 60f, clock.GetComponent<Image> ().fillAmount);
		Assert.Equal ("+ 500", Shows ("plus"));
		Assert.Equal ("4000", Shows ("goal"));
		Assert.Equal ("60 sec", goal.goalTime.text);
		Assert.Equal ("1", Shows ("number"));
		Assert.Equal ("1", Shows ("mirror"));
	}

	[Fact]
	public void ScoreAndTimeColoursFollowTheGoalAndTheClock () {
		var l = new Level (4000, 60f);
		var score = new GameObject ("score");
		var text = score.AddComponent<GUIText> ();
		score.AddComponent<scoreText> ().putCamCount = l.system;
		Begin (l);
		Right (l);
		Right (l);
		Right (l);
		// After three right taps (1500 points) the score is yellow, and after four (2000) it is
		// white.
		Assert.Equal (Color.yellow, text.color);
		Right (l);
		Assert.Equal (Color.white, text.color);
		// Eight right taps reach the 4000 goal, and one more frame turns both score texts green.
		for (int i = 0; i < 4; i++) Right (l);
		Host.Frame (dt);
		Assert.Equal (Color.green, text.color);
		Assert.Equal ((Color)new Color32 (62, 255, 0, 255), GameObject.Find ("Points").GetComponent<Text> ().color);
		var time = GameObject.Find ("Time").GetComponent<Text> ();
		// With the clock set to 11.5 s, the time is still white 0.1 s later but red after a
		// further second.
		l.game.currentTimeF = 11.5f;
		Host.Run (0.1f);
		Assert.Equal (Color.white, time.color);
		Host.Run (1f);
		Assert.Equal ((Color)new Color32 (255, 0, 9, 255), time.color);
	}

	[Fact]
	public void PauseResumeRestartRetryAndBackToTheMenu () {
		var l = new Level ();
		var pauseMenu = new GameObject ("PauseMenu");
		pauseMenu.SetActive (false);
		var list = new GameObject ("LevelList");
		var back = new GameObject ("Menus").AddComponent<backtoMain> ();
		back.putPauseMenu = pauseMenu;
		back.putMainUI = l.gameUI;
		back.putMyLevel = l.myLevel;
		back.putHideBacking = l.wall;
		var backing = back.gameObject.AddComponent<backgroundSystem> ();
		backing.findCountDown = l.countHolder;
		backing.findGameCont = l.system;
		backing.findPause = pauseMenu;
		var paused = back.gameObject.AddComponent<OpenLevelListPaused> ();
		paused.openList = list;
		paused.closePauseMenu = pauseMenu;
		paused.closeLevelEnd = l.endScreen;
		paused.putSysCon = l.system;
		Begin (l);
		Host.Frame (dt);
		// The wall stays off while playing.
		Assert.False (l.wall.activeSelf);
		// Pausing sets timeScale to float.Epsilon, hides the game UI and shows the wall, and a
		// second of running leaves currentTimeF unchanged.
		back.PauseLevel ();
		Host.Run (0.05f);
		Assert.Equal (float.Epsilon, Time.timeScale);
		Assert.False (l.gameUI.activeSelf);
		Assert.True (l.wall.activeSelf);
		float left = l.game.currentTimeF;
		Host.Run (1f);
		Assert.Equal (left, l.game.currentTimeF);
		// Unpausing restores timeScale 1, the UI and the wall state, and the clock counts down
		// again.
		back.unPauseLevel ();
		Host.Run (0.05f);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (l.gameUI.activeSelf);
		Assert.False (l.wall.activeSelf);
		Assert.True (l.game.currentTimeF < left);

		// Opening the list hides the end screen. Closing it shows the end screen only once timeUp
		// is true.
		paused.openLevelList ();
		Assert.True (list.activeSelf);
		Assert.False (l.endScreen.activeSelf);
		paused.closeLevelList ();
		Assert.False (list.activeSelf);
		Assert.False (l.endScreen.activeSelf);
		l.game.timeUp = true;
		paused.closeLevelList ();
		Assert.True (l.endScreen.activeSelf);

		// Restarting clears CurrentYes and asks for the level's loadLvlName, lvl_One. Going back
		// to the main page asks for lvl_launch.
		PlayerPrefs.SetInt ("CurrentYes", 4);
		back.reStartLvl ();
		Assert.Equal ("lvl_One", Application.levelAsked);
		Assert.Equal (0, PlayerPrefs.GetInt ("CurrentYes"));
		back.backToMainPage ();
		Assert.Equal ("lvl_launch", Application.levelAsked);
		// retryLevel and returnMain ask for the same two scenes as reStartLvl and backToMainPage.
		var retry = back.gameObject.AddComponent<retryLevel> ();
		retry.putMyLvl = l.myLevel;
		retry.pushRetry ();
		Assert.Equal ("lvl_One", Application.levelAsked);
		back.gameObject.AddComponent<returnMain> ().goToMain ();
		Assert.Equal ("lvl_launch", Application.levelAsked);
	}
}

/*
 * Builds a small scene by hand for each menu, settings and effects script and drives it with
 * frames, timed runs, taps and direct button calls. Outcomes are checked through active flags,
 * sprite and clip names, PlayerPrefs, and the level or URL requested from Application. The
 * constructor starts a new scene for every test. The helpers make a named object with one
 * component, add more components to that same object, or create named blank assets. Two tests
 * reuse Level and LevelTests to check the settings inside a real level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Intro, goals, menu, settings, level select, tutorial, achievements, music, tips and effects, on small scenes made as their scenes hold them.</summary>
public class MenuTests {
	const float dt = 1 / 60f;

	/// <summary>
	/// xUnit creates a new instance for each test, so every test begins with a new scene.
	/// </summary>
	public MenuTests () { Host.NewScene (); }

	/// <summary>
	/// The object is named after the type, which is how GameObject.Find("pointsDisplay") finds the
	/// popup later.
	/// </summary>
	static T Make<T> () where T : Component, new() { return new GameObject (typeof (T).Name).AddComponent<T> (); }

	static T With<T> (Component c) where T : Component, new() { return c.gameObject.AddComponent<T> (); }

	static GameObject Hidden (string name) {
		var g = new GameObject (name);
		g.SetActive (false);
		return g;
	}

	static Sprite Pic (string name) { return new Sprite { name = name }; }
	static AudioClip Clip (string name) { return new AudioClip { name = name }; }
	static Texture2D Tex (string name) { return new Texture2D { name = name }; }

	/// <summary>
	/// Runs n frames of one-sixtieth of a second each.
	/// </summary>
	static void Frames (int n) {
		for (int i = 0; i < n; i++) Host.Frame (dt);
	}

	[Fact]
	public void IntroRevealsEachPartWithItsSoundThenLoadsTheMenu () {
		var intro = Make<runIntro> ();
		var player = With<AudioSource> (intro);
		intro.audioPlayer = intro.gameObject;
		intro.redbacking = Hidden ("red");
		intro.whiteOn = Hidden ("white");
		intro.splat = Hidden ("splat");
		intro.holdBlurText = Hidden ("text");
		intro.redStart = Clip ("redStart");
		intro.whiteSlide = Clip ("whiteSlide");
		intro.bigSplat = Clip ("bigSplat");
		intro.blurFlutter = Clip ("blurFlutter");
		// After 2 s white is shown but not the splat. After 4 s every part is shown with its four
		// clips in order and no level has been asked for yet. By 8 s lvl_launch is asked for.
		Host.Run (2f);
		Assert.True (intro.whiteOn.activeSelf);
		Assert.False (intro.splat.activeSelf);
		Host.Run (2f);
		Assert.True (intro.redbacking.activeSelf && intro.splat.activeSelf && intro.holdBlurText.activeSelf);
		Assert.Equal (new[] { "redStart", "whiteSlide", "bigSplat", "blurFlutter" }, player.played.Select (c => c.name));
		Assert.Null (Application.levelAsked);
		Host.Run (4f);
		Assert.Equal ("lvl_launch", Application.levelAsked);
	}

	[Fact]
	public void LevelGoalsAreWrittenUnderTheirNumbersAndShown () {
		var keys = Make<KEYMASTER> ();
		// Every public instance field declared on KEYMASTER gets 100 × (i + 1), and the check
		// expects field i to be saved under key L(i + 1).
		var fields = typeof (KEYMASTER).GetFields (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
		for (int i = 0; i < fields.Length; i++) fields[i].SetValue (keys, 100 * (i + 1));
		var show = Make<SHOWKEYSLIST> ();
		show.showLvl = With<Text> (show);
		// L37 was given 37 × 100, so the text shows 3700.
		show.inputLvl = "L37";
		Frames (1);
		Assert.Equal (59, fields.Length);
		for (int i = 1; i <= 59; i++) Assert.Equal (100 * i, PlayerPrefs.GetInt ("L" + i));
		Assert.Equal ("3700", show.showLvl.text);
	}

	[Fact]
	public void MainMenuOpensAchievementsOrSettingsByChoice () {
		var menu = Make<mainPageButtons> ();
		menu.menuSelect = new GameObject ("menu");
		menu.settingPromp = new GameObject ("settings");
		menu.achScreen = new GameObject ("achievements");
		// With settingsUp at 1, the first frame shows neither panel and saves hideBacking as 0.
		PlayerPrefs.SetInt ("settingsUp", 1);
		Frames (1);
		Assert.False (menu.settingPromp.activeSelf || menu.achScreen.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("hideBacking"));
		// Choice 0 opens achievements, hides the menu and sets hideBacking. Choice 1 opens
		// settings. Any other choice, such as 7, closes both, shows the menu and clears
		// hideBacking.
		menu.LevelPrompt (0);
		Frames (1);
		Assert.True (menu.achScreen.activeSelf);
		Assert.False (menu.settingPromp.activeSelf || menu.menuSelect.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("hideBacking"));
		menu.LevelPrompt (1);
		Frames (1);
		Assert.True (menu.settingPromp.activeSelf);
		Assert.False (menu.achScreen.activeSelf);
		menu.LevelPrompt (7);
		Frames (1);
		Assert.False (menu.settingPromp.activeSelf || menu.achScreen.activeSelf);
		Assert.True (menu.menuSelect.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("hideBacking"));
		menu.LevelPrompt (0);
		menu.closeAch ();
		Frames (1);
		Assert.False (menu.achScreen.activeSelf);
		Assert.True (menu.menuSelect.activeSelf);
		// exitGame leads to Application.quitAsked.
		menu.exitGame ();
		Assert.True (Application.quitAsked);
	}

	[Fact]
	public void AboutPanelTogglesAndBackLinkAndLevelSheets () {
		var cam = new GameObject ("Main Camera");
		var hits = cam.AddComponent<cameraRayHit> ();
		hits.black = Tex ("black");
		hits.selText = Tex ("picked");
		var menu = cam.AddComponent<mainPageButtons> ();
		// settingsHit starts true so the test can see backMain clear it.
		menu.settingsHit = true;
		var about = Make<aboutButton> ();
		about.findCamControl = cam;
		about.aboutDisplay = Hidden ("about");
		// Each aboutOpen call toggles the panel: on, off, then on again before backMain.
		about.aboutOpen ();
		Assert.True (about.aboutDisplay.activeSelf);
		about.aboutOpen ();
		Assert.False (about.aboutDisplay.activeSelf);
		about.aboutOpen ();
		var back = Make<backButton> ();
		back.getCamForRayHit = cam;
		back.aboutPanel = about.aboutDisplay;
		back.displayMenu = Hidden ("menu");
		// backMain hides the about panel, shows the menu, saves aboutON as 0, clears settingsHit
		// and sets selText back to black.
		back.backMain ();
		Assert.False (about.aboutDisplay.activeSelf);
		Assert.True (back.displayMenu.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("aboutON"));
		Assert.False (menu.settingsHit);
		Assert.Same (hits.black, hits.selText);
		about.aboutOpen ();
		Assert.True (about.aboutDisplay.activeSelf);

		// clickBCS opens a URL beginning with http.
		Make<aboutLinks> ().clickBCS ();
		Assert.StartsWith ("http", Application.urlOpened);

		var open = Make<OpenLevelList> ();
		open.lvlSheet = Hidden ("sheet");
		open.closeSheet = new GameObject ("under");
		open.launchSheet ();
		Assert.True (open.lvlSheet.activeSelf);
		Assert.False (open.closeSheet.activeSelf);
		var exit = Make<exitLvlSheetButton> ();
		exit.mainLvlSheet = open.lvlSheet;
		exit.bringBackMenu = open.closeSheet;
		exit.exitLvlSheet ();
		Assert.False (open.lvlSheet.activeSelf);
		Assert.True (open.closeSheet.activeSelf);
		exit.masterSheet = Hidden ("master");
		exit.currentSheet = new GameObject ("page");
		// slideToMaster shows the master sheet and hides the current one.
		exit.slideToMaster ();
		Assert.True (exit.masterSheet.activeSelf);
		Assert.False (exit.currentSheet.activeSelf);
		exit.achiveSheet = new GameObject ("achievements");
		exit.exitAchive ();
		Assert.False (exit.achiveSheet.activeSelf);

		var list = Make<turnOffList> ();
		list.setMaster = Hidden ("all");
		// All five parts are one object, so a single assertion covers them. On the first frame the
		// master is shown and the parts are hidden.
		list.setZero = list.setOne = list.setTwo = list.setThree = list.setFour = new GameObject ("part");
		Frames (1);
		Assert.True (list.setMaster.activeSelf);
		Assert.False (list.setZero.activeSelf);
	}

	[Fact]
	public void MusicAndEffectsSwitchesAreSavedShownAndApplied () {
		var music = Make<MusicOnOff> ();
		music.test = With<Image> (music);
		music.musicOnPic = Pic ("musicOn");
		music.musicOffPic = Pic ("musicOff");
		var effects = Make<EffectsOnOff> ();
		effects.test = With<Image> (effects);
		effects.EffectsOnPic = Pic ("effectsOn");
		effects.EffectsOffPic = Pic ("effectsOff");
		var page = Make<settingPage> ();
		page.theLvlMusicObj = new GameObject ("music");
		page.gameEffects = new GameObject ("effects");
		var sound = page.gameEffects.AddComponent<AudioSource> ();
		// The first frame shows music as on.
		Frames (1);
		Assert.Equal ("musicOn", music.test.sprite.name);
		// Each switch flips its key and its sprite: a musicOn value of 1 goes with the musicOff
		// sprite.
		music.MusicSwitch ();
		effects.EffectsSwitch ();
		Assert.Equal (1, PlayerPrefs.GetInt ("musicOn"));
		Assert.Equal ("musicOff", music.test.sprite.name);
		Assert.Equal ("effectsOff", effects.test.sprite.name);
		// One frame later settingPage turns off the music object and disables the effects
		// AudioSource. Switching again restores both.
		Frames (1);
		Assert.False (page.theLvlMusicObj.activeSelf);
		Assert.False (sound.enabled);
		music.MusicSwitch ();
		effects.EffectsSwitch ();
		Frames (1);
		Assert.Equal (0, PlayerPrefs.GetInt ("effectsON"));
		Assert.True (page.theLvlMusicObj.activeSelf && sound.enabled);

		PlayerPrefs.SetInt ("tut", 1);
		// killAllKeys removes the saved keys, then saves settingsUp as 1 and asks for level index
		// 0.
		Make<killKeysButton> ().killAllKeys ();
		Assert.False (PlayerPrefs.HasKey ("tut") || PlayerPrefs.HasKey ("musicOn"));
		Assert.Equal (1, PlayerPrefs.GetInt ("settingsUp"));
		Assert.Equal (0, Application.levelAsked);
	}

	[Fact]
	public void TappedButtonsToggleOncePerTap () {
		var cam = new GameObject ("Main Camera");
		cam.transform.position = new Vector3 (0, 0, -10);
		cam.AddComponent<Camera> ();
		var hits = cam.AddComponent<cameraRayHit> ();
		// The ray pick asks a gameControl whether time is up; outside a level it stays idle.
		cam.AddComponent<gameControl> ().enabled = false;
		hits.callPickScript = cam;
		// The buttons sit at x = -2 and x = 2 on z = 0, in front of the camera at z = -10.
		var musicButton = new GameObject ("musicButton");
		musicButton.transform.position = new Vector3 (-2, 0, 0);
		var effectsButton = new GameObject ("effectsButton");
		effectsButton.transform.position = new Vector3 (2, 0, 0);
		foreach (var g in new[] { musicButton, effectsButton }) {
			g.AddComponent<Renderer> ();
			g.AddComponent<BoxCollider> ();
			g.AddComponent<touchBlocks> ().mySkinColor = Tex (g.name);
		}
		var m = musicButton.AddComponent<musicButton> ();
		m.onTexture = Tex ("on");
		m.offTexture = Tex ("off");
		m.findCamControl = cam;
		var e = effectsButton.AddComponent<buttonController> ();
		e.onTexture = m.onTexture;
		e.offTexture = m.offTexture;
		e.findCamControl = cam;
		// One tap on each button flips each key once to 1 and shows the off texture, and it stays
		// that way across 30 frames.
		Host.Tap (new Vector3 (-2, 0, 0));
		Host.Tap (new Vector3 (2, 0, 0));
		Frames (30);
		Assert.Equal (1, PlayerPrefs.GetInt ("musicOn"));
		Assert.Equal (1, PlayerPrefs.GetInt ("effectsON"));
		Assert.Same (m.offTexture, musicButton.GetComponent<Renderer> ().material.mainTexture);
		Assert.Same (m.offTexture, effectsButton.GetComponent<Renderer> ().material.mainTexture);
		// A second tap flips music back within two frames.
		Host.Tap (new Vector3 (-2, 0, 0));
		Frames (2);
		Assert.Equal (0, PlayerPrefs.GetInt ("musicOn"));
		Assert.Same (m.onTexture, musicButton.GetComponent<Renderer> ().material.mainTexture);
	}

	[Fact]
	public void EffectsOffSilencesTheCountdownAndTheGame () {
		var l = new Level ();
		// effectsON is set after the Level is built but before the countdown. Scoring still works
		// (500 - 200), but neither AudioSource plays any clip.
		PlayerPrefs.SetInt ("effectsON", 1);
		l.RunCountDown ();
		Host.Frame (dt);
		LevelTests.Right (l);
		LevelTests.Wrong (l);
		Assert.Equal (500 - 200, l.game.gamePOINTS);
		Assert.Empty (l.countHolder.GetComponent<AudioSource> ().played);
		Assert.Empty (l.system.GetComponent<AudioSource> ().played);
	}

	[Fact]
	public void LevelSelectFollowsTheUnlockKeyAndSavedScores () {
		// The Level supplies the 2500 goal and 45 s that the standard displays show.
		var l = new Level (2500, 45f);
		var button = Make<unlockButton> ();
		With<Button> (button);
		button.unlockLvlText = "openlvl2";
		var lockPic = Make<unlockLvlPic> ();
		With<Image> (lockPic);
		lockPic.locked = Pic ("locked");
		lockPic.unLocked = Pic ("unlocked");
		lockPic.enterLvlKey = "openlvl2";
		var stars = Make<starBlocks> ();
		With<Image> (stars);
		stars.noBlocks = Pic ("0");
		stars.oneBlocks = Pic ("1");
		stars.twoBlocks = Pic ("2");
		stars.threeBlocks = Pic ("3");
		stars.whatLvlFor = "lvl2";
		stars.enterMinL = "2";
		var label = Make<scoreButtonText> ();
		With<Text> (label);
		label.pickingLvlHigh = label.pickL = "2";
		var points = Make<standardPointsDisp> ();
		With<Text> (points);
		points.fetchMyMinScore = l.myLevel;
		var time = Make<standardTimeDisp> ();
		With<Text> (time);
		time.fetchMyPoints = l.myLevel;
		Frames (1);
		// L2 is set after the first frame, and two more frames let the scripts read it.
		PlayerPrefs.SetInt ("L2", 1000);
		Frames (2);
		// Without openlvl2 the button is disabled, the lock picture shows and there are zero
		// stars.
		Assert.False (button.GetComponent<Button> ().interactable);
		Assert.Equal ("locked", lockPic.GetComponent<Image> ().sprite.name);
		Assert.Equal ("0", stars.GetComponent<Image> ().sprite.name);
		Assert.Equal ("2500", points.GetComponent<Text> ().text);
		Assert.Equal ("45", time.GetComponent<Text> ().text);
		PlayerPrefs.SetString ("openlvl2", "lvl2");
		// With L2 at 1000: below 1000 gives zero stars, 1000 to 1101 one, 1102 to 1201 two, and
		// 1202 three.
		foreach (var (best, star) in new[] { (999, "0"), (1000, "1"), (1101, "1"), (1102, "2"), (1201, "2"), (1202, "3") }) {
			PlayerPrefs.SetInt ("lvl2", best);
			Frames (2);
			Assert.Equal (star, stars.GetComponent<Image> ().sprite.name);
		}
		Assert.True (button.GetComponent<Button> ().interactable);
		Assert.Equal ("unlocked", lockPic.GetComponent<Image> ().sprite.name);
		// The label shows the best score over L2.
		Assert.Equal ("1202 / 1000", label.GetComponent<Text> ().text);

		var start = Make<startUpLevel> ();
		start.putLevel = "lvl_Two";
		// Without the tut key the tutorial scene is asked for. With tut set to 1, putLevel is
		// asked for.
		start.openNewLevel ();
		Assert.Equal ("lvl_Tut", Application.levelAsked);
		PlayerPrefs.SetInt ("tut", 1);
		start.openNewLevel ();
		Assert.Equal ("lvl_Two", Application.levelAsked);
		var next = Make<buttonNext> ();
		next.enterNextLvl = "lvl_Three";
		next.nextLvlButton ();
		Assert.Equal ("lvl_Three", Application.levelAsked);
	}

	[Fact]
	public void TutorialNarratesItsSlidesThenSavesAndStartsLevelOne () {
		var tut = Make<tutScript> ();
		var voice = With<AudioSource> (tut);
		tut.putImageObj = With<Image> (tut);
		tut.grabImagePan = new GameObject ("panel").AddComponent<Image> ();
		tut.dispSplitSecond = Pic ("title");
		tut.dispOne = Pic ("one");
		tut.dispTwo = Pic ("two");
		tut.dispThree = Pic ("three");
		tut.welcome = Clip ("welcome");
		tut.picking = Clip ("picking");
		tut.bonusAudio = Clip ("bonus");
		tut.infoGL = Clip ("info");
		// After 1 s the title slide shows, and by 6 s slide one shows with the panel grey and tut
		// not yet saved.
		Host.Run (1f);
		Assert.Equal ("title", tut.putImageObj.sprite.name);
		Host.Run (5f);
		Assert.Equal ("one", tut.putImageObj.sprite.name);
		Assert.Equal ((Color)new Color32 (90, 90, 90, 255), tut.grabImagePan.color);
		Assert.False (PlayerPrefs.HasKey ("tut"));
		// By 36 s the last slide shows, all four clips have played in order, tut is saved and
		// lvl_One is asked for.
		Host.Run (30f);
		Assert.Equal ("three", tut.putImageObj.sprite.name);
		Assert.Equal (new[] { "welcome", "picking", "bonus", "info" }, voice.played.Select (c => c.name));
		Assert.Equal (1, PlayerPrefs.GetInt ("tut"));
		Assert.Equal ("lvl_One", Application.levelAsked);
	}

	[Fact]
	public void AchievementPointsComeFromUnlocksAndGrandTotalOnesAreWithdrawn () {
		PlayerPrefs.SetInt ("RightInRow", 1000);
		PlayerPrefs.SetInt ("GrandTotal", 10000);
		PlayerPrefs.SetInt ("BonusTot", 200);
		PlayerPrefs.SetInt ("geoGrand", 25);
		var ach = Make<achieve> ();
		var front = Make<frontAch> ();
		front.showAch = With<Text> (front);
		front.achObject = ach.gameObject;
		var total = Make<achPoints> ();
		total.putHere = With<Text> (total);
		Frames (1);
		// With these totals the points come to 575, saved under achPoints and shown by both texts.
		Assert.Equal (575, PlayerPrefs.GetInt ("achPoints"));
		Assert.Equal ("575", front.showAch.text);
		Assert.Equal ("575", total.putHere.text);

		PlayerPrefs.SetInt ("RightInRow", 0);
		PlayerPrefs.SetInt ("GrandTotal", 2999);
		// A new achieve with lower totals gives 575 - 20 - 25 - 50 = 480 in _grandAch. GrandThou
		// and firstThou remain saved, while GrandThreeThou is absent.
		var again = Make<achieve> ();
		Frames (1);
		Assert.Equal (575 - 20 - 25 - 50, again._grandAch);
		Assert.True (PlayerPrefs.HasKey ("GrandThou") && PlayerPrefs.HasKey ("firstThou"));
		Assert.False (PlayerPrefs.HasKey ("GrandThreeThou"));
	}

	[Fact]
	public void UnlockedTabShowsOncePerUnlockThenHides () {
		var pop = Make<achiveTabPop> ();
		pop.achiveTab = new GameObject ("tab");
		// Without a new unlock the tab stays hidden.
		Frames (1);
		Assert.False (pop.achiveTab.activeSelf);
		PlayerPrefs.SetInt ("BonusTot", 20);
		// BonusTot of 20 shows the tab and saves BonusTwen. After 60.1 s the tab hides again.
		Frames (1);
		Assert.True (pop.achiveTab.activeSelf);
		Assert.True (PlayerPrefs.HasKey ("BonusTwen"));
		Host.Run (60.1f);
		Assert.False (pop.achiveTab.activeSelf);
	}

	[Fact]
	public void HighlightsAndProgressBarsFollowTheSavedTotals () {
		PlayerPrefs.SetInt ("triFive", 1);
		PlayerPrefs.SetInt ("GrandTotal", 30);
		PlayerPrefs.SetInt ("BonusTot", 4);
		PlayerPrefs.SetInt ("geoGrand", 50);
		UnlockAch Highlight (string key) {
			var u = Make<UnlockAch> ();
			u.whatAch = key;
			u.currentText = With<Text> (u);
			u.grabStars = new GameObject ("stars");
			u.grabStars.AddComponent<CanvasGroup> ();
			return u;
		}
		// triFive is saved and triTen is not, so one achievement is shown lit and the other
		// dimmed.
		var got = Highlight ("triFive");
		var not = Highlight ("triTen");
		var grand = Make<progressBar> ();
		With<Image> (grand);
		grand.maxTotalRight = 10;
		grand.dividedBy = 60;
		grand.divideMod = 1;
		var bonus = Make<bonusProgressBar> ();
		With<Image> (bonus);
		bonus.maxTotalRight = 5;
		bonus.dividedBy = 10;
		bonus.divideMod = 1;
		var geo = Make<geoProgressBar> ();
		With<Image> (geo);
		geo.maxTotalRight = 5;
		geo.dividedBy = 100;
		geo.divideMod = 2;
		Frames (1);
		// GrandTotal 30 over dividedBy 60 fills half the grand bar. BonusTot 4 leaves the bonus
		// bar empty, and geoGrand 50 gives the geo bar 0.25.
		Assert.Equal (1f, got.grabStars.GetComponent<CanvasGroup> ().alpha);
		Assert.Equal ((Color)new Color32 (255, 19, 190, 255), got.currentText.color);
		Assert.Equal (0.1f, not.grabStars.GetComponent<CanvasGroup> ().alpha);
		Assert.Equal ((Color)new Color32 (255, 255, 255, 45), not.currentText.color);
		Assert.Equal (0.5f, grand.GetComponent<Image> ().fillAmount);
		Assert.Equal (0f, bonus.GetComponent<Image> ().fillAmount);
		Assert.Equal (0.25f, geo.GetComponent<Image> ().fillAmount);
	}

	[Fact]
	public void MusicBoxLoopsTheTrackOfItsLevelAndTheIntroOutsideZeroToFive () {
		theMusicBox Box (int level) {
			var box = Make<theMusicBox> ();
			With<AudioSource> (box);
			box.whatLvl = level;
			box.musicIntro = Clip ("intro");
			box.musicOne = Clip ("one");
			box.musicTwo = Clip ("two");
			box.musicThree = Clip ("three");
			box.musicFour = Clip ("four");
			box.musicFive = Clip ("five");
			return box;
		}
		// Level 3 plays track three once and loops it. Level 9, outside 0 to 5, gets the intro as
		// its clip.
		var three = Box (3);
		var other = Box (9);
		Frames (3);
		Assert.Equal (new[] { "three" }, three.audio.played.Select (c => c.name));
		Assert.True (three.audio.loop && three.audio.isPlaying);
		Assert.Equal ("intro", other.audio.clip.name);
	}

	[Fact]
	public void ARandomTipComesEveryEightSeconds () {
		var tips = Make<tipScript> ();
		tips.tipText = With<Text> (tips);
		Frames (1);
		// The first frame shows the opening text, and after 8.1 s a text starting with "Tips:"
		// appears.
		Assert.StartsWith ("You will find", tips.tipText.text);
		Host.Run (8.1f);
		Assert.StartsWith ("Tips:", tips.tipText.text);
		// From -1, the next change picks an index in the range 0 to 12.
		tips.whatTip = -1;
		Host.Run (8.1f);
		Assert.InRange (tips.whatTip, 0, 12);
	}

	[Fact]
	public void MotionAndSmallEffects () {
		var fly = Make<intoMove> ();
		var spin = Make<intoRotations> ();
		spin.rotaionspeed = 2;
		var other = Make<otherSpin> ();
		var random = Make<randomRotation> ();
		var skin = Make<skinColor> ();
		skin.rotaionspeed = 4;
		var popup = Make<pointsDisplay> ();
		popup.scrollSpeed = 0.5f;
		var home = Make<defaultPosition> ();
		var wait = Make<ButtonWait> ();
		With<Button> (wait).interactable = false;
		var particles = Make<particleControl> ();
		particles.power = new GameObject ("power").AddComponent<ParticleSystem> ();
		// Sixty frames of dt make one second of motion, from which the positions and angles below
		// are read.
		Frames (60);
		Assert.Equal (1104f - 600, fly.transform.position.z, 3);
		Assert.Equal (120f, spin.transform.eulerAngles.z);
		Assert.Equal (180f, other.transform.eulerAngles.y);
		Assert.Equal (-300f, random.transform.eulerAngles.y);
		Assert.Equal (240f, skin.transform.eulerAngles.y);
		Assert.Equal (30f, popup.transform.position.y);
		Assert.Equal (-730.3f, home.transform.position.y);
		Assert.False (wait.GetComponent<Button> ().interactable);
		Assert.NotNull (GameObject.Find ("pointsDisplay"));
		// Sixty-five more frames remove the popup, enable the button and leave intoMove at z =
		// -6.9979.
		Frames (65);
		Assert.Null (GameObject.Find ("pointsDisplay"));
		Assert.True (wait.GetComponent<Button> ().interactable);
		Assert.Equal (-6.9979f, fly.transform.position.z);
		// PowerDown and PowerUp switch the power object's GameObject off and on.
		particles.PowerDown ();
		Assert.False (particles.power.gameObject.activeSelf);
		particles.PowerUp ();
		Assert.True (particles.power.gameObject.activeSelf);
	}
}

/*
 * Builds the first level's scene in code: named GameObjects, the game's own components on them,
 * and the field values that link them together. The constructor starts a new scene and then wires,
 * in order, the level settings, camera picking, countdown, five shape and block pairs, the shape
 * picker, game control, the end screen and the in-game UI. Each step can therefore point at
 * objects made earlier. Tests reach any part through the public fields and drive play with
 * BlockFor, Tap and RunCountDown. The static helpers make named blank assets and child, hidden,
 * popup, tappable and orb objects.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the host's part for one level scene: creates the objects the scene holds from the real
/// scripts and sets the values its Inspector would. Textures, sprites and clips are blank placeholders.
/// </summary>
public class Level {
	/// <summary>
	/// Red, green and geo are each handed both to gameControl and to the orb or geo object that
	/// carries them, so the same instances reach both sides.
	/// </summary>
	public Texture2D black = Tex ("black"), red = Tex ("red"), green = Tex ("green"), geo = Tex ("geo");
	/// <summary>
	/// Index i in shapes, blocks and the picker's object0 to object4 always refers to the same
	/// shape, and BlockFor depends on that.
	/// </summary>
	public Texture2D[] shapes = new Texture2D[5];
	public GameObject[] blocks = new GameObject[5];
	public GameObject myLevel, system, mainCamera, countHolder, gameUI, endScreen, pauseButton, wall;
	public currentLevelOn level;
	public gameControl game;
	public newArray picker;
	public countDown count;

	/// <summary>
	/// goal becomes KEYMASTER.setMinOne and seconds becomes the level's time, so the defaults give
	/// a 15000-point, 60-second level. Host.NewScene is called before any object is created.
	/// </summary>
	public Level (int goal = 15000, float seconds = 60f) {
		Host.NewScene ();
		new GameObject ("KEYMASTER").AddComponent<KEYMASTER> ().setMinOne = goal;
		myLevel = new GameObject ("MyLEVEL");
		system = new GameObject ("SystemControl");
		mainCamera = new GameObject ("Main Camera");
		countHolder = new GameObject ("CountDownHolder");
		gameUI = new GameObject ("GameUI");
		wall = new GameObject ("Wall");

		// The keys set here (L1, lvl1, lvl_One) are the ones the tests later read back from
		// PlayerPrefs and Application.levelAsked.
		level = myLevel.AddComponent<currentLevelOn> ();
		level.pickLvl = 1;
		level.GetL = "L1";
		level.timeForLevel = seconds;
		level.saveHighName = "lvl1";
		level.loadLvlName = "lvl_One";
		level.findWall = wall;
		level.getSys = system;

		// The camera sits at z = -10 facing the blocks on z = 0, and Tap subtracts this position
		// to get the point it presses.
		mainCamera.transform.position = new Vector3 (0, 0, -10);
		mainCamera.AddComponent<Camera> ();
		// The picker's callPickScript is the system object, so picks made through the camera go to
		// the components on SystemControl.
		var hits = mainCamera.AddComponent<cameraRayHit> ();
		hits.black = black;
		hits.callPickScript = system;
		hits.findMainCam = mainCamera;

		// This AudioSource's played list is where the tests look for the countdown clips.
		countHolder.AddComponent<AudioSource> ();
		count = countHolder.AddComponent<countDown> ();
		count.fetchUI = gameUI;
		count.countingDown = Child ("CountText", countHolder).AddComponent<Text> ();
		count.grabScreen = Child ("CountScreen", countHolder);
		// The three panels start inactive; the countdown test expects goalScorePan to be active by
		// 6.3 s.
		count.goalScorePan = Hidden ("GoalScorePanel", countHolder);
		count.goalTimePan = Hidden ("GoalTimePanel", countHolder);
		count.countingPan = Hidden ("CountingPanel", countHolder);
		count.countShort = Clip ("countShort");
		count.countEnd = Clip ("countEnd");
		count.newCount = Clip ("newCount");
		count.slideSound = Clip ("slide");
		count.finishSlideSound = Clip ("finishSlide");

		// shown holds the inactive rotating shape the picker reveals, and blocks holds the row the
		// player taps. Block i sits at x = -4 + 2i, so the row covers -4, -2, 0, 2 and 4 at y =
		// -2.
		var shown = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			shapes[i] = Tex ("shape" + i);
			shown[i] = Hidden ("shape" + i, null);
			shown[i].AddComponent<Renderer> ();
			shown[i].AddComponent<constantRotation> ().mySkinColor = shapes[i];
			blocks[i] = new GameObject ("block" + i);
			blocks[i].transform.position = new Vector3 (-4 + 2 * i, -2, 0);
			blocks[i].AddComponent<Renderer> ();
			blocks[i].AddComponent<BoxCollider> ();
			blocks[i].AddComponent<touchBlocks> ().mySkinColor = shapes[i];
		}

		var particles = new GameObject ("Particles");
		// The ParticleSystem added here is both particleControl's power and, further down,
		// gameControl's spawnPart.
		particles.AddComponent<particleControl> ().power = particles.AddComponent<ParticleSystem> ();

		picker = system.AddComponent<newArray> ();
		picker.object0 = shown[0];
		picker.object1 = shown[1];
		picker.object2 = shown[2];
		picker.object3 = shown[3];
		picker.object4 = shown[4];
		// lastSpawnInArray is 4, the highest index of object0 to object4.
		picker.lastSpawnInArray = 4;
		picker.findingLevel = myLevel;

		system.AddComponent<AudioSource> ();
		game = system.AddComponent<gameControl> ();
		// penaltyPoints of 200 is the wrong-tap cost the tests expect. maxSpawn of 3 is raised by
		// LevelTests.Begin for levels shorter than 60 s.
		game.maxLvlTime = 0;
		game.maxSpawn = 3;
		game.penaltyPoints = 200;
		game.putMyLevel = myLevel;
		game.camhits = mainCamera;
		game.arrayPicker = system;
		game.pullTimer = countHolder;
		game.countingcheck = countHolder;
		game.spawnPart = particles.GetComponent<ParticleSystem> ();
		game.spawnSound = Clip ("spawn");
		game.failSound = Clip ("fail");
		game.bonusUp = Clip ("bonusUp");
		game.bonusDown = Clip ("bonusDown");
		game.applauseTrack = Clip ("applause");
		game.failingTrack = Clip ("failing");
		game.bonusSpawn = Clip ("bonusSpawn");
		game.bounsPopSound = Clip ("bonusPop");
		game.geoStart = Clip ("geoStart");
		// Each score popup is a prefab copy with a pointsDisplay scrolling at 0.05.
		game.plusFive = Popup ("plusFive");
		game.plusThou = Popup ("plusThou");
		game.negThree = Popup ("negThree");
		game.plusSev = Popup ("plusSev");
		game.plusThreeFive = Popup ("plusThreeFive");
		game.tenSecond = Popup ("tenSecond");
		game.redBonus = red;
		game.greenBouns = green;
		game.orangeBonus = Tex ("orange");
		game.geoTexture = geo;
		// Both orbs are tappable at (0, 2, 0) and carry the red and green textures, while geo sits
		// at (4, 2, 0).
		game.pickedRed = Orb ("bonusRed", red);
		game.pickedGreen = Orb ("bonusGreen", green);
		game.bonusBurst = Host.Prefab ("bonusBurst");
		game.geoPopPartical = Host.Prefab ("geoPop");
		game.geoPrefab = Tappable (Host.Prefab ("geo"), geo, new Vector3 (4, 2, 0));
		game.geoPrefab.AddComponent<geoBonusPosition> ();
		game.geoPrefab.AddComponent<destroySelf> ().myTextureOn = geo;
		game.twoRing = Hidden ("TwoRing", null);
		game.timesTwoLIT = new GameObject ("TimesTwoLit");
		game.grabCubePic = new GameObject ("GrabCubePic");
		game.grabIsoPic = new GameObject ("GrabIsoPic");
		game.theWalls = wall;
		game.putUIMain = gameUI;

		// The end screen starts hidden. Its Image sprite is passImg or failImg, and the tests tell
		// the two apart by sprite name.
		endScreen = Hidden ("EndScreen", null);
		game.putEndScreenHere = endScreen;
		var passFail = endScreen.AddComponent<PassFailImage> ();
		passFail.showMe = endScreen.AddComponent<Image> ();
		passFail.passImg = new Sprite { name = "pass" };
		passFail.failImg = new Sprite { name = "fail" };
		passFail.putsysCon = system;
		passFail.putMyLvl = myLevel;
		var score = Child ("EndScore", endScreen);
		score.AddComponent<Text> ();
		score.AddComponent<scoreEnd> ().findMylvl = myLevel;
		score.GetComponent<scoreEnd> ().putSyscon = system;
		var high = Child ("EndHigh", endScreen);
		high.AddComponent<Text> ();
		high.AddComponent<showHighEnd> ().findMylvl = myLevel;
		var pass = endScreen.AddComponent<buttonCheckPass> ();
		pass.putMylvl = myLevel;
		pass.putFinalScore = score;
		// The tests check this Button's interactable flag after a pass and after a fail.
		pass.putNextButton = Child ("NextButton", endScreen);
		pass.putNextButton.AddComponent<Button> ();
		pass.eneterLvlText = "lvl1";

		// The Points and Time children of GameUI are what the tests find by name to read the
		// displayed text.
		var points = Child ("Points", gameUI).AddComponent<basePointsDisp> ();
		points.gameObject.AddComponent<Text> ();
		points.fetchMyMinScore = system;
		points.fetchMyLevel = myLevel;
		var time = Child ("Time", gameUI).AddComponent<baseTimeDisp> ();
		time.gameObject.AddComponent<Text> ();
		time.fetchMyPoints = system;
		time.fecthMinTime = myLevel;
		var row = Child ("RightInRow", gameUI).AddComponent<rightInRow> ();
		row.rightRowText = row.gameObject.AddComponent<Text> ();
		row.putSysCon = system;
		pauseButton = Child ("PauseButton", gameUI);
		pauseButton.AddComponent<Button> ();
		// noPauseCheck gets both the system object and the button whose interactable flag the orb
		// and geo tests check.
		var noPause = pauseButton.AddComponent<noPauseCheck> ();
		noPause.findSysCon = system;
		noPause.grabPauseButt = pauseButton;
	}

	/// <summary>The tappable block that carries the given texture.</summary>
	public GameObject BlockFor (Texture2D texture) {
		// A texture that is not in shapes gives IndexOf -1, and indexing blocks with -1 throws
		// IndexOutOfRangeException.
		return blocks[System.Array.IndexOf (shapes, texture)];
	}

	/// <summary>Presses and releases at the screen point over the object.</summary>
	public void Tap (GameObject target) {
		// This passes the object's offset from the camera: block 0 at (-4, -2, 0) minus (0, 0,
		// -10) gives (-4, -2, 10).
		Host.Tap (target.transform.position - mainCamera.transform.position);
	}

	/// <summary>Runs frames until the countdown has finished and play has begun.</summary>
	public void RunCountDown () {
		while (!count.countFinished) Host.Frame (1 / 60f);
	}

	/// <summary>
	/// These assets are empty apart from their names, which are what the assertions compare.
	/// </summary>
	static Texture2D Tex (string name) { return new Texture2D { name = name }; }
	static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	static GameObject Child (string name, GameObject parent) {
		var g = new GameObject (name);
		// With a null parent the object stays at the scene root.
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>
	/// The object is created active and then switched off, so it keeps its parent while starting
	/// inactive.
	/// </summary>
	static GameObject Hidden (string name, GameObject parent) {
		var g = Child (name, parent);
		g.SetActive (false);
		return g;
	}

	static GameObject Popup (string name) {
		var g = Host.Prefab (name);
		g.AddComponent<pointsDisplay> ().scrollSpeed = 0.05f;
		return g;
	}

	/// <summary>Places the object and makes it a tappable block carrying the texture.</summary>
	public static GameObject Tappable (GameObject g, Texture2D texture, Vector3 position) {
		g.transform.position = position;
		g.AddComponent<Renderer> ();
		g.AddComponent<BoxCollider> ();
		g.AddComponent<touchBlocks> ().mySkinColor = texture;
		return g;
	}

	static GameObject Orb (string name, Texture2D texture) {
		// The prefab copy is made tappable at (0, 2, 0) and given destroySelf with the same
		// texture, plus bonusPosition.
		var g = Tappable (Host.Prefab (name), texture, new Vector3 (0, 2, 0));
		g.AddComponent<destroySelf> ().myTextureOn = texture;
		g.AddComponent<bonusPosition> ();
		return g;
	}
}

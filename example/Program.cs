// The example: it plays the engine's part. It builds the menu (scene 0) and the game (scene 1) in
// code, with the objects that the scripts' fields, names, tags and lookups need, registers them with
// the engine stand-in, loads the menu and turns typed lines into input, one command a line, until
// the end of input or the quit dialog's "yes". Missing art and sound are blank placeholders.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Everything is static because the scene builders run again on each load. The fields hold objects
/// from the most recent build, so listeners are wired to whichever scene was built last. soundOn,
/// soundOff, levelPanel and storePanel are assigned only in BuildMenu. noLifePanel is assigned only
/// in BuildGame.
/// </summary>
public static class Example {
	/// <summary>
	/// Printed for an unknown command, a missing argument or a number that will not parse. S is
	/// seconds; DX and DY are mouse axis values for a single frame.
	/// </summary>
	const string Commands = "commands: click NAME | escape | fire S | walk S | look DX DY | wait S | show";
	/// <summary>
	/// Index i names level i + 1, both in LevelSelection's method names (LevelButtonOne …) and in
	/// its field names (levelTwoButton …).
	/// </summary>
	static readonly string[] numbers = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight" };
	/// <summary>
	/// Prefix of PlayerCtrl's per-mission position fields, one entry for each of the eight
	/// missions.
	/// </summary>
	static readonly string[] ordinals = { "first", "second", "third", "fourth", "fifth", "sixth", "seventh", "eighth" };
	// What each scene's ButtonListenerScripts are wired to.
	static GameObject soundOn, soundOff, liveMenuOrFire, mainMenu, levelPanel, storePanel, noLifePanel;

	public static void Main () {
		// The menu must exist before the first command, so Start runs before any input is read.
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
	}

	public static void Start () {
		Application.platform = RuntimePlatform.WindowsEditor;
		// Builders are registered by scene index, so every load of an index, including restarts
		// and the menu's level buttons, builds its objects again.
		Engine.Register(0, BuildMenu);
		Engine.Register(1, BuildGame);
		Engine.Load(0);
		// One frame runs before any command, so the menu's scripts have started by the time input
		// arrives.
		Engine.Frame();
	}

	// Runs one command line.
	public static void Run (string line) {
		// Empty entries are dropped, so extra spaces do no harm. A blank line yields no words, and
		// word[0] then throws IndexOutOfRangeException, which prints the command list.
		string[] word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A missing argument gives IndexOutOfRangeException and a bad number gives
		// FormatException; both just print usage. Exceptions thrown by game scripts are not caught
		// here.
		try {
			switch (word[0]) {
			case "click":
				// The press comes in a frame's Update, as the UI dispatches it; the next frame wakes what it opened.
				Engine.Frame(() => Click(word[1]));
				Engine.Frame();
				break;
			case "escape":
				Engine.PressKey(KeyCode.Escape);
				Engine.Frame();
				break;
			case "fire":
				// The button is released only after all the frames have run, so every frame of the
				// duration sees it held.
				Engine.SetMouseButton(true);
				Frames(word[1]);
				Engine.SetMouseButton(false);
				break;
			case "walk":
				// Full forward on the Vertical axis for the whole duration, then back to 0 so the
				// player stops.
				Engine.SetAxis("Vertical", 1);
				Frames(word[1]);
				Engine.SetAxis("Vertical", 0);
				break;
			case "look":
				// Both deltas last exactly one frame and are then zeroed, so "look" is one mouse
				// movement, not a continuous turn.
				Engine.SetAxis("Mouse X", Number(word[1]));
				Engine.SetAxis("Mouse Y", Number(word[2]));
				Engine.Frame();
				Engine.SetAxis("Mouse X", 0);
				Engine.SetAxis("Mouse Y", 0);
				break;
			case "wait":
				Frames(word[1]);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine(Commands);
				break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			Console.WriteLine(Commands);
		}
	}

	static float Number (string text) {
		// Invariant culture makes "0.5" mean the same on every machine locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Frames (string seconds) {
		// Seconds are converted to a whole frame count by dividing by Engine.frameTime and
		// rounding; with a frame time of 0.02, "wait 1" runs 50 frames. Zero or negative seconds
		// run none, and a quit stops the loop early.
		for (int i = (int)Math.Round(Number(seconds) / Engine.frameTime); i > 0 && !Engine.quit; i--) Engine.Frame();
	}

	// A UI Button runs its listeners while interactable; any other button gets "OnClick".
	static void Click (string name) {
		// Names are not unique (the level and store panels each have a "back", several game panels
		// a "menu"), so the first match in Engine.Objects is the one clicked.
		GameObject target = GameObject.Find(name);
		if (target == null) {
			Console.WriteLine("no button " + name);
			return;
		}
		var button = target.GetComponent<Button>();
		// A Button that is not interactable, such as a padlock, ignores the click silently.
		if (button == null) target.SendMessage("OnClick");
		else if (button.interactable) button.onClick.Invoke();
	}

	static void Show () {
		Console.WriteLine("level " + Application.loadedLevel);
		// A UI Button is listed only while interactable. Any other object is listed if it carries
		// a ButtonListenerScript.
		Console.WriteLine("buttons: " + string.Join(" ", Engine.Objects.Where(o => o.GetComponent<Button>() != null ? o.GetComponent<Button>().interactable : o.GetComponent<ButtonListenerScript>() != null).Select(o => o.name)));
		foreach (Text t in Engine.Objects.Select(o => o.GetComponent<Text>()).Where(t => t != null && t.enabled)) Console.WriteLine("text " + t.text);
		// Entries with no texture are text drawings; textured ones print their texture name and
		// tint.
		foreach (Engine.Drawing d in Engine.drawn) Console.WriteLine(d.texture == null ? "text " + d.text : "texture " + d.texture.name + " " + d.color);
		// PlayerCtrl's statics are printed only in the game scene.
		if (Application.loadedLevel == 1) Console.WriteLine("life " + PlayerCtrl.life + ", score " + PlayerCtrl.score + ", zombies alive " + PlayerCtrl.aliveZombie);
		foreach (var pref in Engine.Prefs) Console.WriteLine(pref.Key + " = " + pref.Value);
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		// The constructor registers the object with the engine, so inactive objects exist from the
		// start too.
		var g = new GameObject(name);
		// The parent is set while the object is still at the origin, and reparenting keeps world
		// position, so a new child sits at world zero.
		if (parent != null) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	static Button Press (string name, GameObject parent, UnityAction action) {
		var button = Make(name, parent).AddComponent<Button>();
		// A null action leaves a bare button, used for the padlocks.
		if (action != null) button.onClick.AddListener(action);
		return button;
	}

	static ButtonListenerScript Listener (GameObject button, GameObject second) {
		// Each listener gets its own AudioSource on the same object.
		button.AddComponent<AudioSource>();
		var listener = button.AddComponent<ButtonListenerScript>();
		// The shared targets are copied from the static fields at call time, so in BuildMenu those
		// fields must be assigned before the first Listener call.
		listener.buttonClicked = button;
		listener.secondGameObj = second;
		listener.liveMenuORfireButton = liveMenuOrFire;
		listener.soundOnBtn = soundOn;
		listener.soundOffBtn = soundOff;
		listener.levelSelection = levelPanel;
		listener.storePanel = storePanel;
		listener.mainMenu = mainMenu;
		listener.noLifePanel = noLifePanel;
		return listener;
	}

	static void Set (object target, string field, object value) {
		// Lets numbered or pattern-named public fields be filled in loops. A misspelt or
		// non-public name makes GetField return null, so the build fails with
		// NullReferenceException.
		target.GetType().GetField(field).SetValue(target, value);
	}

	static AudioClip Clip (string name) {
		// The name is what tests and Show match on; every clip lasts 0.5 s.
		return new AudioClip { name = name, length = 0.5f };
	}

	static Texture Art (string name) {
		// Only the name matters; tests find drawings by it, such as "fade" and "health".
		return new Texture { name = name };
	}

	static void BuildMenu () {
		GameObject manager = Make("GameManager");
		manager.AddComponent<GameManager>();
		manager.AddComponent<ShopHandler>();
		// Share's clock is a ClockScript on a separate "Clock" object.
		Make("Share").AddComponent<Share>().clockScript = Make("Clock").AddComponent<ClockScript>();
		Make("OpenIABTest").AddComponent<OpenIABTest>();
		// In the menu, one object serves both as the main menu and as the live-menu target.
		liveMenuOrFire = mainMenu = Make("mainMenu");
		levelPanel = Make("levelPanel", null, false);
		storePanel = Make("storePanel", null, false);
		GameObject dialog = Make("quitDialog", null, false);
		var patrol = Make("PatrolBehavior").AddComponent<PatrolBehavior>();
		patrol.quitDialog = dialog;
		patrol.menuPanel = mainMenu;
		soundOn = Make("soundOn", mainMenu);
		soundOff = Make("soundOff", mainMenu);
		// The two sound buttons name each other as their second object.
		Listener(soundOn, soundOff);
		Listener(soundOff, soundOn);
		// Menu buttons pair with the main menu and the dialog buttons with the dialog.
		foreach (string name in new[] { "play", "store", "more", "share" }) Listener(Make(name, mainMenu), mainMenu);
		foreach (string name in new[] { "yes", "no" }) Listener(Make(name, dialog), dialog);
		// Share is looked up by name at click time, not at build time.
		Press("sharePlugin", mainMenu, () => GameObject.Find("Share").SendMessage("CallToSharePlug"));

		var levels = levelPanel.AddComponent<LevelSelection>();
		levels.levelPanel = levelPanel;
		levels.mainMenu = mainMenu;
		levels.showCactusBtn = Press("showCactus", levelPanel, levels.showCactus).gameObject;
		levels.scoreTotal = Make("score", levelPanel).AddComponent<Text>();
		Press("back", levelPanel, levels.BackButton);
		// Example: with i = 2, "level3" calls LevelButtonThree and fills levelThreeButton, and
		// "lock3" fills levelThreeButtonLock. Level 1 is wired to LevelButtonOne but gets no lock
		// and no field.
		for (int i = 0; i < 8; i++) {
			Button level = Press("level" + (i + 1), levelPanel, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), levels, "LevelButton" + numbers[i]));
			if (i == 0) continue;
			Button padlock = Press("lock" + (i + 1), levelPanel, null);
			padlock.interactable = false;
			Set(levels, "level" + numbers[i] + "Button", level);
			Set(levels, "level" + numbers[i] + "ButtonLock", padlock);
		}

		var store = storePanel.AddComponent<StoreSection>();
		store.storePanel = storePanel;
		store.mainMenu = mainMenu;
		store.storeLife = Make("lifePanel", storePanel, false);
		store.storeGuns = Make("gunsPanel", storePanel, false);
		Press("back", storePanel, store.BackButton);
		Press("life", storePanel, store.LifeButton);
		Press("guns", storePanel, store.GunsButton);
		// Life offers are named offer1 to offer5 and only offer1 starts shown. Guns below are
		// numbered from gun0, with only gun0 shown.
		store.lives = Enumerable.Range(1, 5).Select(i => Make("offer" + i, store.storeLife, i == 1)).ToArray();
		Press("forward", store.storeLife, store.ForwardButton);
		Press("backward", store.storeLife, store.BackwardButton);
		Press("buy", store.storeLife, store.BuyButton);
		Press("lifeBack", store.storeLife, store.LifeStoreBackButton);
		store.Guns = Enumerable.Range(0, 5).Select(i => Make("gun" + i, store.storeGuns, i == 0)).ToArray();
		Press("forwardGuns", store.storeGuns, store.ForwardButtonGuns);
		Press("backwardGuns", store.storeGuns, store.BackwardButtonGuns);
		// The buy and select buttons are stored as GameObjects, not Buttons.
		store.buyButton = Press("gunsBuy", store.storeGuns, store.GunsBuyButton).gameObject;
		store.selectButton = Press("select", store.storeGuns, store.selectButtonGuns).gameObject;
		Press("gunBack", store.storeGuns, store.GunStoreBackButton);

		GameObject zombie = Make("MenuZombie");
		zombie.AddComponent<Animator>();
		zombie.AddComponent<AudioSource>();
		var menuZombie = zombie.AddComponent<liveMenuScript>();
		menuZombie.zombie = zombie;
		menuZombie.carHitSound = Clip("carHit");
		menuZombie.burningFire = Clip("burningFire");
	}

	// A zombie at position, facing target, with its hand off to its side.
	static GameObject Zombie (string tag, Vector3 position, Vector3 target, Transform player) {
		// Every zombie has the same name, so zombies are told apart only by tag.
		GameObject zombie = Make("Zombie");
		zombie.tag = tag;
		zombie.transform.position = position;
		// A target equal to the position gives the identity rotation.
		zombie.transform.rotation = Quaternion.LookRotation(target - position);
		zombie.AddComponent<Rigidbody>();
		zombie.AddComponent<Animator>();
		zombie.AddComponent<AudioSource>();
		zombie.AddComponent<Collider>().radius = 1;
		GameObject hand = Make("LeftHand", zombie);
		// The hand goes 1.5 units along the zombie's local x. Example: at (0,0,60) facing the
		// origin the rotation is a 180° yaw, so local +x becomes world −x and the hand lands at
		// (−1.5,0,60).
		hand.transform.position = position + zombie.transform.TransformDirection(1.5f, 0, 0);
		hand.AddComponent<Collider>();
		var script = zombie.AddComponent<ZombiCtrlScript>();
		script.player = player;
		script.zombiesForDist = zombie.transform;
		script.zombieModel = zombie;
		// The death score TextMesh sits on a child object; tests reach it with
		// GetComponentInChildren.
		script.zombiedeathscore = Make("deathScore", zombie).AddComponent<TextMesh>();
		script.zombieSound = Clip("zombie");
		script.deathSound1 = Clip("death1");
		script.deathSound2 = Clip("death2");
		script.childDeathSound = Clip("childDeath");
		return zombie;
	}

	static void BuildGame () {
		GameObject controls = Make("controls");
		GameObject fire = Make("fire", controls);
		// In the game, the live-menu target is the fire button, and mainMenu is a hidden object
		// separate from the menu scene's.
		liveMenuOrFire = fire;
		mainMenu = Make("mainMenu", null, false);
		GameObject pausePanel = Make("pausePanel", null, false), failed = Make("failedPanel", null, false), complete = Make("completePanel", null, false);
		noLifePanel = Make("noLifePanel", null, false);
		Press("OK", noLifePanel, noLifePanel.AddComponent<NoLifePannel>().OkButton);
		GameObject pause = Make("pause", controls);
		Listener(pause, pausePanel);
		// Every button under a panel is paired with that panel.
		foreach (var panel in new[] { Tuple.Create(pausePanel, "resume restart menu"), Tuple.Create(failed, "retry menu uselife"), Tuple.Create(complete, "menu restart") }) {
			foreach (string name in panel.Item2.Split(' ')) Listener(Make(name, panel.Item1), panel.Item1);
		}

		GameObject player = Make("Player");
		player.tag = "Player";
		player.AddComponent<CharacterController>();
		player.AddComponent<FPSPlayerCtrl>();
		player.AddComponent<AudioSource>();
		var arms = player.AddComponent<Animation>();
		// The indexer is used only to set the lengths of the two arm clips.
		arms["Arms Idle"].length = 1;
		arms["Arms Shoot"].length = 0.5f;
		// The player's trigger collider with radius 3 is its reach.
		var reach = player.AddComponent<Collider>();
		reach.isTrigger = true;
		reach.radius = 3;
		GameObject eye = Make("Camera", player);
		eye.tag = "MainCamera";
		eye.AddComponent<Camera>();
		eye.AddComponent<FPSCamCtrl>();
		var ctrl = player.AddComponent<PlayerCtrl>();
		ctrl.player = player;
		// Five guns hang under the camera, each tagged with its own name, with a 1 s reload and a
		// 0.1 s fire clip.
		ctrl.gunArray = new[] { "AK47", "M4", "MP5", "SHOTGUN", "SNIPPER" }.Select(tag => {
			GameObject gun = Make(tag, eye);
			gun.tag = tag;
			var animation = gun.AddComponent<Animation>();
			animation["Reload"].length = 1;
			animation["Fire"].length = 0.1f;
			return gun;
		}).ToArray();
		ctrl.gun = ctrl.gunArray[0];
		// Gun position, shot origin and flame all share gun 0's transform.
		ctrl.gunPosition = ctrl.shootOrigin = ctrl.shootFlame = ctrl.gunArray[0].transform;
		// Each clip's name is also the PlayerCtrl field it fills.
		foreach (string name in new[] { "walkStep", "weaponShoot", "weaponReload", "metalShoot", "burinigFire" }) Set(ctrl, name, Clip(name));
		foreach (string name in new[] { "blood", "endBlood", "prefabShoot", "prefabBloodShoot", "prefabDustShoot", "prefabMetalShoot" }) {
			GameObject effect = Make(name);
			// Effects are registered as prefabs before being stored as Transform fields.
			Engine.Prefab(effect);
			Set(ctrl, name, effect.transform);
		}
		foreach (string name in new[] { "healthBar", "health", "scoreBar", "injuredImage" }) Set(ctrl, name, Art(name));
		ctrl.gskin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() } };
		ctrl.missonFailed = failed;
		ctrl.missionComplete = complete;
		ctrl.pauseOption = pausePanel;
		ctrl.fireButton = fire;
		ctrl.pauseButton = pause;
		ctrl.TownShip = Make("TownShip");
		ctrl.TerrianShip = Make("TerrianShip");
		for (int i = 1; i <= 4; i++) {
			// Fade_In_Script1 to Fade_In_Script4 are found by class name at runtime. Each starts
			// disabled and carries a texture named "fade", then is stored in fadeIn1 to fadeIn4.
			var fade = (MonoBehaviour)Make("Fade" + i).AddComponent("Fade_In_Script" + i);
			fade.enabled = false;
			Set(fade, "fadeTexture", Art("fade"));
			Set(ctrl, "fadeIn" + i, fade);
		}

		// Missions 200 apart; each group of five zombies stands on the camera's line, 60 ahead and on.
		int[][] missionTags = { new[] { 1, 2, 3 }, new[] { 1, 2, 3, 5 }, new[] { 10, 11, 12, 13 } };
		// Suffix of the zombieArr fields, counted across missions with 7 and 9 skipped. Missions
		// 1–3 use arrays 1–3, 4–6 and 8, then 10–13; missions 4–8 use 14–18 up to 34–38.
		int array = 1;
		for (int m = 0; m < 8; m++) {
			var at = new Vector3(200 * m, 0, 0);
			Transform spot = Make("mission" + (m + 1)).transform;
			spot.position = at;
			Set(ctrl, ordinals[m] + "MissionPosition", spot);
			// Each zombie is tagged "Zombi-" plus its group's number; missions 4 to 8 all use the
			// groups 14 to 18.
			int[] tags = m < 3 ? missionTags[m] : new[] { 14, 15, 16, 17, 18 };
			for (int g = 0; g < tags.Length; g++, array++) {
				if (array == 7 || array == 9) array++;
				Set(ctrl, "zombieArr" + array, Enumerable.Range(0, 5).Select(i => {
					// All five zombies of a group share one spot. Example: mission 2 (m = 1),
					// group g = 3 stands at (200,0,69), facing (200,0,0).
					GameObject zombie = Zombie("Zombi-" + tags[g], at + new Vector3(0, 0, 60 + 3 * g), at, player.transform);
					// Zombies start hidden until the game wakes them.
					zombie.SetActive(false);
					return zombie;
				}).ToArray());
			}
		}

		// A tagged car sits 20 to the side and an untagged wall 20 behind the origin, both with
		// radius 2.
		GameObject car = Make("car");
		car.tag = "car";
		car.transform.position = new Vector3(20, 0, 0);
		car.AddComponent<Collider>().radius = 2;
		GameObject wall = Make("wall");
		wall.transform.position = new Vector3(0, 0, -20);
		wall.AddComponent<Collider>().radius = 2;

		var birth = Make("birthPoint").AddComponent<ZombieBirthPointCtrl>();
		birth.transform.position = new Vector3(-100, 0, 0);
		// The spawn template is built at the birth point, untagged and facing the origin. It is
		// kept as a prefab, and its Rigidbody, added by Zombie, is what the birth point gets.
		GameObject spawn = Zombie("Untagged", birth.transform.position, Vector3.zero, player.transform);
		Engine.Prefab(spawn);
		birth.prefabZombie = spawn.rigidbody;
	}
}

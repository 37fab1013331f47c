// The game's three scenes, built in code as the Unity editor would have laid them out: the
// objects, their components and the fields that the inspector sets. Art, sounds and animation
// controllers are blank placeholders.
using System.Collections.Generic;
using Stubs;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the intro, gameplay and characters scenes in code. Each builder creates its objects in an
/// order that lets later steps wire references to objects made earlier.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Sizes the runner prefabs, the animator controllers, the roulette sprites and the character
	/// list alike. BuildCharacters also reads Game.charNames at indexes 0 to 46, so that array
	/// needs at least 47 names.
	/// </summary>
	public const int CharacterCount = 47;

	public static void Register()
	{
		// Index 0 is the scene Program loads first, ChangeScene uses the numbers 1 and 2, and
		// ChangeSceneOnTime uses the name "gameplay", so these indexes and names must stay
		// matched.
		Host.Register(0, "intro", BuildIntro);
		Host.Register(1, "gameplay", BuildGameplay);
		Host.Register(2, "characters", BuildCharacters);
	}

	/// <summary>The first component of the type in the scene, inactive objects included.</summary>
	public static T Find<T>() where T : class
	{
		// Walks Host.SceneObjects in its own order and stops at the first object that has the
		// component, so when several match, the earliest wins; gives null when none has it.
		foreach (GameObject go in Host.SceneObjects())
		{
			T found = go.GetComponent<T>();
			if (found != null) return found;
		}
		return null;
	}

	/// <summary>
	/// Parenting comes before the local position is reset, so a child starts at its parent's origin
	/// and callers move it afterwards; the active flag is set last, once layer and parent are in
	/// place.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, int layer = 0, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.layer = layer;
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
		}
		go.SetActive(active);
		return go;
	}

	/// <summary>A prefab with its tag and layer; it stays out of the scene.</summary>
	static GameObject Prefab(string name, string tag = "Untagged", int layer = 0)
	{
		// Host.Template supplies the object; only tag and layer are set here, and callers add the
		// parts.
		GameObject go = Host.Template(name);
		go.tag = tag;
		go.layer = layer;
		return go;
	}

	/// <summary>A trigger child on the given layer.</summary>
	static GameObject Trigger(GameObject parent, string name, int layer)
	{
		// The Collider is what Program.Contacts checks for before it sends an object as a contact.
		GameObject go = Make(name, parent, layer);
		go.AddComponent<Collider>();
		return go;
	}

	static Text Label(GameObject parent, string name)
	{
		return Make(name, parent).AddComponent<Text>();
	}

	static Image Picture(GameObject parent, string name)
	{
		return Make(name, parent).AddComponent<Image>();
	}

	static AudioSource Sound(GameObject parent, string name)
	{
		return Make(name, parent).AddComponent<AudioSource>();
	}

	/// <summary>
	/// Calls make for 0 up to count-1 in order, so the objects it creates appear in index order.
	/// </summary>
	static T[] Many<T>(int count, System.Func<int, T> make)
	{
		T[] items = new T[count];
		for (int i = 0; i < count; i++) items[i] = make(i);
		return items;
	}

	static Sprite Sprite(string name) { return new Sprite { name = name }; }

	static Transform Blank(string name) { return Prefab(name).transform; }

	static void BuildIntro()
	{
		// The intro's root object holds the analytics components that Program later reads through
		// GoogleAnalytics.manager.
		GameObject keep = Make("DontDestroy");
		keep.AddComponent<DontDestroy>();
		keep.AddComponent<GoogleAnalyticsV4>();
		keep.AddComponent<GoogleAnalytics>();
		GameObject intro = Make("Intro");
		intro.AddComponent<Intro>();
		// This name must match the one registered for index 1.
		intro.AddComponent<ChangeSceneOnTime>().scene = "gameplay";
	}

	static void BuildGameplay()
	{
		Make("LanguageDictionary").AddComponent<LanguageDictionary>();
		Make("LogScreen").AddComponent<LogScreen>().screenName = "Gameplay";
		Make("Timer").AddComponent<Timer>();
		Make("Special").AddComponent<Special>();
		Make("Gift").AddComponent<Gift>();
		Make("AdHandler").AddComponent<AdHandler>();
		BuildAudio();
		BuildLevel();
		Player player = BuildPlayer();

		// Program.Contacts reads this object's z each frame and sends it the passed objects lying
		// between its old z and its new z; its Follow uses followZ with a distanceZ of -10.
		GameObject garbage = Trigger(null, "GarbageCollector", 0);
		garbage.AddComponent<GarbageCollector>();
		Follow behind = garbage.AddComponent<Follow>();
		behind.followZ = true;
		behind.distanceZ = -10;
		behind.mainCamera = false;

		CameraManager cameras = Make("Cameras").AddComponent<CameraManager>();
		// Six camera objects, of which only the first is active; the other five also have their
		// Camera component disabled.
		cameras.cameras = Many(6, i => Make("Camera " + i, cameras.gameObject, 0, i == 0).AddComponent<Camera>());
		for (int i = 1; i < 6; i++) cameras.cameras[i].enabled = false;
		GameObject mainCamera = cameras.cameras[0].gameObject;
		mainCamera.transform.localPosition = new Vector3(0f, 5.8f, -19f);
		Follow follow = mainCamera.AddComponent<Follow>();
		follow.followX = true;
		follow.followZ = true;
		follow.distanceZ = -8;
		mainCamera.AddComponent<CameraAdapter>();
		mainCamera.AddComponent<CameraOptimizer>();

		// The main camera is handed on for Countdown.camera1.
		BuildInterface(player, mainCamera.GetComponent<Camera>());
	}

	static void BuildAudio()
	{
		// Each sound field gets its own child object with an AudioSource; the clips set further
		// down are empty named objects with no data.
		Audio audio = Make("Audio").AddComponent<Audio>();
		GameObject go = audio.gameObject;
		audio.introAudio = Sound(go, "Intro");
		audio.stepsAudio = Sound(go, "Steps");
		audio.levelUpAudio = Sound(go, "LevelUp");
		audio.successAudio = Sound(go, "Success");
		audio.errorAudio = Sound(go, "Error");
		audio.clickAudio = Sound(go, "Click");
		audio.contagemAudio = Sound(go, "Countdown");
		audio.jumpAudio = Sound(go, "Jump");
		audio.themeAudio = Sound(go, "Theme");
		audio.aguaAudio = Sound(go, "Water");
		audio.flashAudio = Sound(go, "Flash");
		audio.moedasAudio = Sound(go, "Coins");
		audio.doubleCoinsAudio = Sound(go, "DoubleCoins");
		audio.powerUpAudio = Sound(go, "PowerUp");
		audio.powerUpEndAudio = Sound(go, "PowerUpEnd");
		audio.deathAudio = Sound(go, "Death");
		audio.blackEndAudio = Sound(go, "GameOver");
		audio.chuteAudio = Sound(go, "FlyKick");
		audio.zombieAudio = Sound(go, "Zombie");
		audio.grito01Audio = Sound(go, "Scream1");
		audio.grito02Audio = Sound(go, "Scream2");
		audio.grito03Audio = Sound(go, "Scream3");
		audio.wilhelmAudio = Sound(go, "Wilhelm");
		audio.trainAudio = Sound(go, "Train");
		audio.truckAudio = Sound(go, "Truck");
		audio.carAudio = Sound(go, "Car");
		audio.roulette = Sound(go, "Roulette");
		audio.altFallAudio = Sound(go, "AltFall");
		audio.altIntroAudio = Sound(go, "AltIntro");
		audio.death = new AudioClip { name = "death" };
		audio.waterSplash = new AudioClip { name = "waterSplash" };
		audio.horseFall = new AudioClip { name = "horseFall" };
		audio.cowFall = new AudioClip { name = "cowFall" };
		audio.pigFall = new AudioClip { name = "pigFall" };
		audio.duckFall = new AudioClip { name = "duckFall" };
		audio.pewFall = new[] { new AudioClip { name = "pewFall0" }, new AudioClip { name = "pewFall1" } };
		audio.pewAltIntro = new AudioClip { name = "pewAltIntro" };
	}

	static void BuildLevel()
	{
		Level level = Make("Level").AddComponent<Level>();
		Make("Sun", level.gameObject).AddComponent<Light>();
		Make("Moon", level.gameObject).AddComponent<Light>();
		level.snow = Make("Snow", null, 0, false);
		level.snow.AddComponent<ParticleSystem>();
		// Nine terrain materials, two skyboxes and two night colours.
		level.terrainMaterial = Many(9, i => new Material { name = "terrain" + i });
		level.altSkybox = Many(2, i => new Material { name = "skybox" + i });
		level.nightColor = new[] { new Color(0.2f, 0.2f, 0.5f), new Color(0.4f, 0.3f, 0.6f) };

		// The tag order is A, F, B, C, E, so index 2 is trackB and index 3 is trackC; only those
		// two get rapids triggers, on layers 16 and 17, at x 2 and -2 from the track's centre.
		// Every track's floor trigger is on layer 11, which Program.Contacts sends to the player
		// at any x.
		string[] trackTags = { "trackA", "trackF", "trackB", "trackC", "trackE" };
		level.trackLayout = Many(5, i =>
		{
			GameObject track = Prefab("Track " + trackTags[i], trackTags[i]);
			track.AddComponent<Renderer>();
			// The floor trigger sits at the far end of the 30-unit segment.
			Trigger(track, "Floor", 11).transform.localPosition = new Vector3(0f, 0f, 15f);
			// The river tracks carry the rapids.
			if (i == 2) Trigger(track, "Rapids", 16).transform.localPosition = new Vector3(2f, 0f, 0f);
			if (i == 3) Trigger(track, "Rapids", 17).transform.localPosition = new Vector3(-2f, 0f, 0f);
			return track.transform;
		});
		// Nine empty scenery prefabs of each kind, plus three decorations.
		level.wall = Many(9, i => Blank("Wall" + i));
		level.tree = Many(9, i => Blank("Tree" + i));
		level.bush = Many(9, i => Blank("Bush" + i));
		level.outsideTrees = Many(9, i => Blank("OutsideTrees" + i));
		level.decoLayout = Many(3, i => Blank("Decoration" + i));
		// The first decoration has a jogger with a legacy running animation.
		GameObject jogger = Make("Jogger", level.decoLayout[0].gameObject);
		jogger.AddComponent<Animation>();
		jogger.AddComponent<AnimationController>();
		level.levelDestroyer = Blank("Destroyer");

		// Obstacle 0 is a stump (layer 12), obstacle 1 a fence with a branch (layer 13).
		level.obstacle = Many(2, i =>
		{
			// Each obstacle is tagged obstacle0 or obstacle1 and carries its own Collider on layer
			// 0, which neither of Program's layer lists holds, so only its child triggers are ever
			// sent.
			GameObject obstacle = Prefab("Obstacle" + i, "obstacle" + i);
			obstacle.AddComponent<Collider>();
			Trigger(obstacle, i == 0 ? "Stump" : "Branch", 12 + i);
			// Passed by the garbage collector, which hands on its parent.
			Trigger(obstacle, "Passed", 27);
			return obstacle.transform;
		});
		level.animal = Many(9, i =>
		{
			// Animals are on layer 18, which is only in the garbage collector's list, so Program
			// never sends one to the player.
			GameObject animal = Prefab("Animal" + i, "animal", 18);
			animal.AddComponent<Animator>();
			animal.AddComponent<Rigidbody>();
			animal.AddComponent<CapsuleCollider>();
			animal.AddComponent<AudioSource>();
			animal.AddComponent<Animal>();
			return animal.transform;
		});

		// The level-up item is on layer 20, which is in both of Program's lists: the player is
		// sent it when passing close by, and the collector is sent it once it falls behind.
		GameObject levelUp = Prefab("LevelUp", "levelUp", 20);
		levelUp.AddComponent<Collider>();
		level.levelUp = levelUp.transform;

		// The NPC is on layer 14, which only the garbage collector is sent; its layer-0 Sensor
		// child carries NPCCollider.
		GameObject npc = Prefab("NPC", "npc", 14);
		npc.AddComponent<Rigidbody>();
		npc.AddComponent<CapsuleCollider>();
		npc.AddComponent<AudioSource>();
		npc.AddComponent<NPC>();
		Trigger(npc, "Sensor", 0).AddComponent<NPCCollider>();
		level.npc = npc.transform;

		// The water boy shares layer 14 with the NPC, so only the collector is sent the root
		// itself.
		GameObject waterBoy = Prefab("WaterBoy", "waterboy", 14);
		waterBoy.AddComponent<Rigidbody>();
		waterBoy.AddComponent<CapsuleCollider>();
		GameObject model = Make("Model", waterBoy);
		model.AddComponent<Animator>();
		GameObject spine = Make("Spine", Make("Armature", model));
		Make("Arm", spine);
		// The hand reaches out toward the road.
		GameObject hand = Make("Hand", spine);
		hand.transform.localPosition = new Vector3(-1.5f, 1f, 0f);
		// The bottle is on layer 4, a pickup that Steer also aims for; being a child does not stop
		// it reaching the player, since the pickup test ignores parents.
		Trigger(hand, "Bottle", 4);
		Trigger(waterBoy, "Sensor", 0).AddComponent<WaterBoyCollider>();
		waterBoy.AddComponent<WaterBoy>();
		level.waterBoy = waterBoy.transform;

		// The flash trigger is on layer 28, which is in neither of Program's lists; the stand is
		// on layer 27 and so reaches the collector.
		GameObject photographer = Prefab("Photographer", "photographer");
		Make("Model", photographer);
		Trigger(photographer, "Flash", 28);
		Trigger(photographer, "Stand", 27);
		level.photographer = photographer.transform;

		GameObject coins = Prefab("Coins");
		// Three coins on layer 10, three units apart in z, at 0, 3 and 6.
		for (int i = 0; i < 3; i++) Trigger(coins, "Coin", 10).transform.localPosition = new Vector3(0f, 0f, i * 3f);
		level.coins = coins.transform;

		// Mushroom, doubleCoins and life take layers 21, 22 and 23 in that order; of the three,
		// Steer aims only at life.
		string[] specials = { "mushroom", "doubleCoins", "life" };
		level.specialItems = Many(3, i =>
		{
			GameObject item = Prefab(specials[i], specials[i], 21 + i);
			item.AddComponent<Collider>();
			return item;
		});
	}

	static Player BuildPlayer()
	{
		GameObject go = Make("Player", null, 8);
		go.AddComponent<Rigidbody>();
		go.AddComponent<CapsuleCollider>();
		go.AddComponent<AudioSource>();
		// Child 0: the autopilot trigger that also shows the shield.
		Trigger(go, "AutoPilot", 0).AddComponent<AutoPilot>();
		Player player = go.AddComponent<Player>();
		go.AddComponent<PlayerCollider>();
		// Runner prefabs and animator controllers are matched by index, one pair per character.
		player.character = Many(CharacterCount, i =>
		{
			GameObject runner = Prefab("Runner" + i);
			runner.AddComponent<Animator>();
			return runner.transform;
		});
		player.animatorController = Many(CharacterCount, i => new RuntimeAnimatorController { name = "controller" + i });
		player.jumpAudio = new[] { new AudioClip { name = "pewJump" } };
		// The dust and splash effects are top-level scene objects, not children of the player.
		player.dust = Make("Dust").transform;
		player.dust.gameObject.AddComponent<ParticleSystem>();
		player.waterSplash = Make("PlayerSplash").transform;
		player.waterSplash.gameObject.AddComponent<ParticleSystem>();
		return player;
	}

	static void BuildInterface(Player player, Camera mainCamera)
	{
		GameObject canvas = Make("Canvas");
		canvas.AddComponent<RectTransform>();
		// Game gets its panels and labels assigned as the interface is built below.
		Game game = Make("Game").AddComponent<Game>();

		// Bank and Life each hold a Text on themselves and an Animator on their counter parent.
		Bank bank = Make("Bank", Make("BankCounter", canvas)).AddComponent<Bank>();
		bank.transform.parent.gameObject.AddComponent<Animator>();
		bank.gameObject.AddComponent<Text>();
		Life life = Make("Life", Make("LifeCounter", canvas)).AddComponent<Life>();
		life.transform.parent.gameObject.AddComponent<Animator>();
		life.gameObject.AddComponent<Text>();

		// The HUD starts hidden and is shared with Countdown; Program prints its activeSelf once
		// the countdown has run.
		GameObject hud = Make("PanelHUD", canvas, 0, false);
		game.panelHUD = hud;
		game.pauseButton = Make("Pause", hud);
		Energy energy = Make("Energy", hud).AddComponent<Energy>();
		// Energy starts disabled and is handed to Countdown along with the HUD.
		energy.enabled = false;
		energy.energySprite = Picture(energy.gameObject, "Bar");

		Countdown countdown = Make("Countdown", canvas).AddComponent<Countdown>();
		countdown.gameObject.AddComponent<Text>();
		countdown.camera1 = mainCamera;
		countdown.panelHUD = hud;
		countdown.energy = energy;

		// Menu and GameOver update before the panels that they check, as a script execution
		// order would keep them, so that Escape only closes an open panel.
		GameObject menu = Make("Menu", canvas);
		GameObject gameOver = Make("PanelGameOver", canvas, 0, false);
		// The Everyplay panel is created inactive; its share button also starts hidden, while
		// record, facecam and community start active.
		GameObject everyplay = Make("Everyplay", canvas, 0, false);
		EveryplayButtons recording = everyplay.AddComponent<EveryplayButtons>();
		recording.shareButton = Make("Share", everyplay, 0, false);
		recording.recordButton = Make("Record", everyplay);
		recording.facecamButton = Make("Facecam", everyplay);
		recording.communityButton = Make("Community", everyplay);
		recording.recordText = Label(recording.recordButton, "Text");

		// The rate panel starts hidden and holds five star images, with sprite 0 off and sprite 1
		// on.
		game.panelRate = Make("PanelRate", canvas, 0, false);
		RateTheGame rate = game.panelRate.AddComponent<RateTheGame>();
		rate.starStatus = new[] { Sprite("starOff"), Sprite("starOn") };
		rate.starImage = Many(5, i => Picture(game.panelRate, "Star" + i));

		// Menu and FirstAlerts go on the menu object only after the Everyplay panel and the rate
		// panel exist, since they take those references; the Characters button opens scene 2.
		menu.AddComponent<Menu>().everyplay = everyplay;
		menu.AddComponent<FirstAlerts>().panelRate = game.panelRate;
		Make("Characters", menu).AddComponent<ChangeScene>().sceneNumber = 2;

		// Options is built after the Everyplay panel, which its OnEnableDisable targets, and
		// before GameOver, which receives it.
		GameObject options = BuildOptions(canvas, everyplay);

		// The revive button starts hidden, and Program reads its activeSelf to tell whether a
		// revive is offered; button sprite 0 is life and sprite 1 is video.
		GetUpButton getUp = Make("GetUpButton", canvas, 0, false).AddComponent<GetUpButton>();
		game.getUpButton = getUp.gameObject;
		getUp.countdown = Label(getUp.gameObject, "Countdown");
		getUp.getUpImage = getUp.gameObject.AddComponent<Image>();
		getUp.buttonSprite = new[] { Sprite("life"), Sprite("video") };

		game.panelGameOver = gameOver;
		game.finalScore = Label(gameOver, "FinalScore");
		game.bestScore = Label(gameOver, "BestScore");
		game.replayButton = Make("Replay", gameOver);
		gameOver.AddComponent<GameOver>().options = options;
		// The roulette sits inside the game-over panel; its coinsToGo label is the last figure
		// Program prints.
		Roulette roulette = Make("Roulette", gameOver).AddComponent<Roulette>();
		roulette.gameObject.AddComponent<AudioSource>();
		roulette.icon = Picture(roulette.gameObject, "Icon");
		roulette.charName = Label(roulette.gameObject, "CharName");
		roulette.charImage = Picture(roulette.gameObject, "CharImage");
		roulette.charSprite = Many(CharacterCount, i => Sprite("char" + i));
		roulette.coinsToGo = Label(roulette.gameObject, "CoinsToGo");
		roulette.gameOverButtons = Make("Buttons", gameOver);
		// The roulette button and the roulette panel both start hidden.
		roulette.rouletteButton = Make("RouletteButton", roulette.gameObject, 0, false).transform;
		roulette.roulettePanel = Make("RoulettePanel", gameOver, 0, false);
		roulette.roulettePanel.AddComponent<AudioSource>();
		roulette.rateText = Label(roulette.gameObject, "RateText");
		roulette.rateIcon = Sprite("rate");
		// FreeCoinsButton points at its own object as freecoinsButton.
		FreeCoinsButton freeCoins = Make("FreeCoins", roulette.gameOverButtons).AddComponent<FreeCoinsButton>();
		freeCoins.freecoinsButton = freeCoins.gameObject;
		freeCoins.freeCoinsText = Label(freeCoins.gameObject, "Text");
		freeCoins.freeCoinsImage = freeCoins.gameObject.AddComponent<Image>();
		// GameOverBank starts hidden and sits outside the game-over panel.
		game.gameOverBank = Make("GameOverBank", canvas, 0, false);

		// The flash object stays active while its Image is disabled.
		game.flash = Make("Flash", canvas);
		game.flash.AddComponent<Image>().enabled = false;
		game.flash.AddComponent<Animator>();
		// Two top-level water splash effects.
		game.waterSplash = Many(2, i =>
		{
			GameObject splash = Make("WaterSplash" + i);
			splash.AddComponent<ParticleSystem>();
			return splash.transform;
		});
	}

	static GameObject BuildOptions(GameObject canvas, GameObject everyplay)
	{
		// The options panel starts hidden; the OnEnableDisable on it is given the Everyplay panel.
		GameObject options = Make("Options", canvas, 0, false);
		options.AddComponent<Options>();
		options.AddComponent<OnEnableDisable>().target = everyplay;

		// Each sprite pair is ordered on, then off.
		AudioButton audio = Make("AudioButton", options).AddComponent<AudioButton>();
		audio.gameObject.AddComponent<Image>();
		audio.audioImage = Picture(audio.gameObject, "Icon");
		audio.audioSprite = new[] { Sprite("soundOn"), Sprite("soundOff") };
		audio.audioButtonSprite = new[] { Sprite("buttonOn"), Sprite("buttonOff") };

		MusicButton music = Make("MusicButton", options).AddComponent<MusicButton>();
		music.gameObject.AddComponent<Image>();
		music.musicButtonSprite = new[] { Sprite("musicOn"), Sprite("musicOff") };

		AlertsButton alerts = Make("AlertsButton", options).AddComponent<AlertsButton>();
		alerts.gameObject.AddComponent<Image>();
		alerts.redButton = Sprite("red");
		alerts.blueButton = Sprite("blue");

		LoginGoogle login = Make("LoginGoogle", options).AddComponent<LoginGoogle>();
		login.loginBack = login.gameObject.AddComponent<Image>();
		login.loginText = Label(login.gameObject, "Text");
		login.red = Sprite("red");
		login.green = Sprite("green");

		Make("RestoreButton", options).AddComponent<RestoreButton>();
		Make("FacebookFollow", options).AddComponent<FacebookFollow>();
		Make("GameButton", options).AddComponent<GameButton>();
		// The creators' tools sit on a hidden panel of their own.
		Make("Cheats", Make("Developer", options, 0, false)).AddComponent<Cheats>();
		return options;
	}

	/// <summary>
	/// Each scene that needs a LanguageDictionary creates its own.
	/// </summary>
	static void BuildCharacters()
	{
		Make("LanguageDictionary").AddComponent<LanguageDictionary>();
		GameObject canvas = Make("Canvas");
		canvas.AddComponent<RectTransform>();

		GameObject listObject = Make("CharacterList", canvas);
		listObject.AddComponent<RectTransform>();
		CharacterList list = listObject.AddComponent<CharacterList>();
		list.charCounter = Label(canvas, "Counter");
		list.characters = new List<Transform>();
		// Item i gets number i, the name Game.charNames[i] and layer 19, and is added to
		// list.characters in the same order, so a list index and a character number always agree.
		for (int i = 0; i < CharacterCount; i++)
		{
			GameObject item = Make("Character" + i, listObject, 19);
			CharDetails details = item.AddComponent<CharDetails>();
			details.number = i;
			details.charName = Game.charNames[i];
			details.description = "Runner number " + i;
			item.AddComponent<Animator>();
			item.AddComponent<AudioSource>();
			item.AddComponent<Collider>();
			Make("Model", item);
			list.characters.Add(item.transform);
		}

		CharacterSelector selector = Make("CharacterSelector", canvas).AddComponent<CharacterSelector>();
		selector.gameObject.AddComponent<AudioSource>();
		selector.gameObject.AddComponent<Collider>();
		// Buy and Facebook start hidden, and BuyProduct sits on Buy.
		selector.Buy = Make("Buy", canvas, 0, false);
		selector.Buy.AddComponent<BuyProduct>();
		selector.Facebook = Make("Facebook", canvas, 0, false);
		selector.charName = Label(canvas, "CharName");
		selector.charDescription = Label(canvas, "CharDescription");
		selector.charPrice = Label(canvas, "CharPrice");
		selector.charCost = Label(canvas, "CharCost");
		selector.playIcon = Picture(canvas, "PlayIcon");
		GameObject start = Make("StartButton", canvas);
		// The start button carries Image, Button and SelectCharacter; the selector keeps that
		// Image together with the green and orange sprites.
		selector.startButton = start.AddComponent<Image>();
		start.AddComponent<Button>();
		start.AddComponent<SelectCharacter>();
		selector.greenButton = Sprite("green");
		selector.orangeButton = Sprite("orange");

		Make("IAPRetriever").AddComponent<IAPRetriever>();
		Make("BackToGameplay").AddComponent<BackToGameplay>();
		// Play goes back to scene 1, the gameplay scene.
		Make("Play", canvas).AddComponent<ChangeScene>().sceneNumber = 1;
	}
}

/*
 * Builds each scene by name into live objects: Build picks a builder, and each builder wires the
 * scripts together by setting their fields, so objects that refer to one another are made in the
 * same method. Make and Box create positioned, tagged and scaled objects with colliders, and
 * Player, Enemy, Coin and Part assemble the pieces that levels reuse. Level builds every numbered
 * level from one layout and varies only its goal: a level in scoreGoals is won by score and any
 * other by pieces, and a level in tasks adds a task manager with its pieces. The planets list
 * feeds both the star map and the level's planet name.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

// The scenes the game loads, built in code from the objects, names, tags, children and inspector
// values that the scripts look up. Blank skins, clips and textures stand in for the art.
public static class Scenes
{
	// The star map: planet, level, place, whether it has a store. Each level's planet is within the
	// default reach (radar range 15 / 2 + 0.1) of the planet of the level before.
	static readonly List<(string name, int level, float x, float y, bool shop)> planets = new List<(string, int, float, float, bool)>
	{
		("Pxipb Livytrap", 1, 0, 0, false), ("Oria", 2, 5, 0, false), ("Tessar", 3, 6, 4, true),
		("Vel Maren", 4, 9, -2, false), ("Ossum", 5, 10, -8, false), ("Kyra", 22, -5, 2, false),
	};
	static Scenes()
	{
		// Field initializers run before this constructor, so these entries follow the six listed
		// planets; each one is 6 below the last at x 10, so level 6 sits at y -14, 6 from Ossum at
		// -8 and inside the reach of 7.6.
		for (int n = 6; n <= 21; n++) planets.Add(("Planet " + n, n, 10, -8 - 6 * (n - 5), false));
	}
	// Levels won by score (the goal texts give the score), and levels won by a task.
	static readonly Dictionary<int, int> scoreGoals = new Dictionary<int, int> { { 2, 400 }, { 3, 500 }, { 4, 150 }, { 12, 150 }, { 15, 300 }, { 18, 270 } };
	/// <summary>
	/// A level in neither dictionary gets the Piece goal with one ship part and one fuel tank.
	/// </summary>
	static readonly Dictionary<int, TaskType> tasks = new Dictionary<int, TaskType>
	{
		{ 8, TaskType.Kill }, { 11, TaskType.Kill }, { 16, TaskType.Kill }, { 14, TaskType.Collect }, { 17, TaskType.Collect },
		{ 20, TaskType.Find }, { 21, TaskType.CollectNoCoin },
	};

	public static void Build(string name)
	{
		// A name that no branch matches builds nothing, and LVL_12 builds level 12 from the digits
		// after the four-character prefix.
		if (name == "Menu") Menu();
		else if (name == "LevelSelect") LevelSelect();
		else if (name.StartsWith("LVL_")) Level(int.Parse(name.Substring(4)));
		else if (name == "LearningLevel") LearningLevel();
		else if (name == "Ending") Ending();
		// "Shop": the store's scripts are not part of this code, so the scene is empty.
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		// Set after parenting, so the position is relative to the parent when one is given.
		g.transform.localPosition = new Vector3(x, y, z);
		g.transform.localScale = Vector3.one;
		return g;
	}

	static GameObject Box(GameObject g, float sx, float sy, float sz, bool trigger = false)
	{
		// Returns the object, so Box(Make(...)) builds, scales and adds a collider in one
		// expression.
		g.transform.localScale = new Vector3(sx, sy, sz);
		g.AddComponent<BoxCollider>().isTrigger = trigger;
		return g;
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	static Texture Tex(string name) { return new Texture { name = name }; }
	static GameObject Prefab(string name) { GameObject g = GameObject.Asset(name); g.AddComponent<Renderer>(); return g; }

	static GameObject JukeBox()
	{
		GameObject g = Make("JukeBox");
		g.AddComponent<AudioSource>();
		// Three tracks for MusicScript to cycle through; switching back from the first goes to the
		// third, since (0 + 2) % 3 is 2.
		g.AddComponent<MusicScript>().tracks = new[] { Clip("Track 1"), Clip("Track 2"), Clip("Track 3") };
		return g;
	}

	static void Menu()
	{
		// The menu loads the saved volume in its Start, before the jukebox's Start takes it.
		GameObject menu = Make("MainMenu");
		menu.AddComponent<AudioSource>();
		menu.AddComponent<DatabaseSaving>();
		MainMenuScript m = menu.AddComponent<MainMenuScript>();
		m.selectionMenuSkin = new GUISkin();
		m.mainMenuSkin = new GUISkin();
		m.changlePlayerSkin = new GUISkin();
		m.jukeBox = JukeBox();
		Make("MenuShip", -10, 2).AddComponent<MenuFlyingShip>();
		GameObject texts = Make("Texts");
		texts.AddComponent<Animation>().Play("TextsAnim");
		texts.AddComponent<AnimationSlower>();
		texts.AddComponent<AudioSource>();
		texts.AddComponent<AudioChanger>();
	}

	static void LevelSelect()
	{
		// One info object is shared by the radar, every planet and both map ports.
		GameObject info = Make("PlayerLoadedInfo");
		info.AddComponent<PlayerLoadedInfoScript>();
		GameObject ship = Make("PlayerMiniature", tag: "PlayerMiniature");
		ship.AddComponent<AudioSource>().clip = Clip("Flight");
		// The radar lies behind the planets, so that a click's ray meets a planet first.
		GameObject radar = Box(Make("Radar", 0, 0, 1, ship), 1, 0.2f, 2);
		// Physics reports trigger contacts only when one side has a rigidbody, and gravity is off
		// so the radar stays with the miniature.
		radar.AddComponent<Rigidbody>().useGravity = false;
		radar.AddComponent<RotationOfRadar>().InfoObject = info;
		GameObject cam = Make("Main Camera", 0, 0, -10, ship);
		cam.AddComponent<Camera>();
		LevelSelectTouchControl touch = cam.AddComponent<LevelSelectTouchControl>();
		touch.planetSkin = new GUISkin();
		touch.err = Clip("Error");
		touch.infoNormal = Tex("infoNormal");
		touch.infoTouched = Tex("infoTouched");
		foreach (var p in planets)
		{
			// Each planet hangs at the origin of its own activator, which carries the map
			// position, and the planet's name label starts hidden.
			GameObject activator = Make("PlanetActivator", p.x, p.y, 0, tag: "PlanetActivator");
			activator.AddComponent<ColliderPlanetActivation>().playerRef = radar;
			GameObject planet = Box(Make("Planet", 0, 0, 0, activator, "Planet"), 1, 1, 1);
			planet.AddComponent<Renderer>();
			planet.AddComponent<AudioSource>();
			PlanetScript ps = planet.AddComponent<PlanetScript>();
			ps.planetName = p.name;
			ps.levelIndex = p.level;
			ps.shop = p.shop;
			ps.partOfStory = true;
			ps.err = Clip("Error");
			ps.planetSkin = new GUISkin();
			ps.PlayerLoadedInfo = info;
			PlanetPartOfStory story = planet.AddComponent<PlanetPartOfStory>();
			story.storyHeadlineSkin = new GUISkin();
			story.storySkin = new GUISkin();
			story.storyTextSkin = new GUISkin();
			planet.AddComponent<ColorMe>();
			GameObject label = Make("Label", 0, 1, 0, planet);
			label.AddComponent<TextMesh>();
			label.AddComponent<PlanetNameLabelScript>();
			label.SetActive(false);
		}
		// The two trigger ports point at each other, so the MapPortScript on either one gets the
		// other as its target.
		GameObject west = Box(Make("MapPortWest", -4, -4, 0, tag: "MapPort"), 1, 1, 1, true);
		GameObject east = Box(Make("MapPortEast", 30, 0, 0, tag: "MapPort"), 1, 1, 1, true);
		foreach (var (port, target) in new[] { (west, east), (east, west) })
		{
			MapPortScript s = port.AddComponent<MapPortScript>();
			s.targetPort = target;
			s.PlayerLoadedInfo = info;
			s.PlayerMiniature = ship;
		}
	}

	static GameObject Player(bool learning)
	{
		// The same spot as the spawn point that Ground makes, at z -0.25.
		GameObject p = Make("Player", 0, 1, -0.25f, tag: "Player");
		p.transform.localScale = new Vector3(1, 2, 1);
		p.AddComponent<AudioSource>();
		p.AddComponent<CharacterController>();
		p.AddComponent<BoxCollider>();
		StatsScript stats = p.AddComponent<StatsScript>();
		stats.coinsSkin = new GUISkin();
		stats.livesSkin = new GUISkin();
		stats.percentSkin = new GUISkin();
		stats.learning = learning;
		// The input is read before the movement, in the same frame.
		p.AddComponent<PlayerControl>();
		PlayerPhysicalMoving moving = p.AddComponent<PlayerPhysicalMoving>();
		moving.learning = learning;
		moving.jump = Clip("Jump");
		p.AddComponent<PlayerGoalScript>();
		p.AddComponent<PlayerAnimationsManager>();
		// PlayerAnimationsManager finds this child by the name CyrcloidBody.
		GameObject body = Make("CyrcloidBody", 0, 0, 0, p);
		body.AddComponent<Renderer>();
		body.AddComponent<Animation>();
		Make("Top", 0, 0.4f, 0, body).AddComponent<Renderer>();
		// Must stay a direct child of the player: HandLightScript reads the player's scripts from
		// its parent and keys laser charges by the parent's name, which gives
		// Player_unlockedLaser.
		GameObject hand = Make("HandLight", 0.3f, 0.2f, 0, p);
		hand.AddComponent<Light>().enabled = false;
		hand.AddComponent<AudioSource>();
		hand.AddComponent<HandLightScript>();
		// EnergyStationScript finds this child by the name Constraint to charge the battery.
		GameObject disc = Make("Constraint", 0, 0, 0.5f, p);
		disc.AddComponent<Renderer>().enabled = false;
		DiscControlScript dcs = disc.AddComponent<DiscControlScript>();
		dcs.enabled = false;
		dcs.tex = Tex("Battery");
		dcs.hpMat = new Material();
		dcs.localSkin = new GUISkin();
		GameObject cam = Make("PlayerCamera", 0, 1, -10, p);
		cam.AddComponent<AudioSource>();
		PlayerCameraScript pcs = cam.AddComponent<PlayerCameraScript>();
		pcs.pauseSkin = new GUISkin();
		pcs.learning = learning;
		Make("Directional light", 0, 2, -2, p).AddComponent<Light>();
		Make("Torus", 0, 0, 0, p).AddComponent<Animation>();
		return p;
	}

	// A worm or the laser enemy: the walker, its body (child 0) and the dead zone on the body's top.
	static GameObject Enemy<T>(string name, float x, GameObject enemies) where T : EnemyMovingScript
	{
		GameObject e = Make(name, x, 0, 0, enemies);
		// With a distance of 1.5, a worm placed at x 20 walks between 18.5 and 21.5.
		e.AddComponent<T>().distance = 1.5f;
		GameObject body = Box(Make("Body", 0, 0.3f, 0, e), 1.5f, 0.6f, 1);
		body.AddComponent<Renderer>();
		// Through the body's scale, the dead zone's local y 0.75 and size 0.5 become world y 0.75
		// and height 0.3, so it sits on the body's top at 0.6. EnemyScript kills only when the
		// player's bottom is above the body's centre at 0.3, and HandLightScript finds this child
		// by the name DeadZone.
		Box(Make("DeadZone", 0, 0.75f, 0, body), 0.6f, 0.5f, 1, true).AddComponent<EnemyScript>().enemy = e;
		return e;
	}

	static void Ground(float length)
	{
		// Centred at length / 2 - 5, so a length of 110 covers x -5 to 105, with the top at y 0.
		Box(Make("Ground", length / 2 - 5, -0.5f), length, 1, 2);
		Make("SpawnPoint", 0, 1, -0.25f, tag: "SpawnPoint").AddComponent<SpawnScriptSPPrototype>();
		// Every level scene gets its own jukebox here.
		JukeBox();
	}

	static LevelInfoContainerScript Info(int level, string planet, int maxScore)
	{
		// Its Awake passes it to the StatsScript of each object tagged Player.
		LevelInfoContainerScript info = Make("_LevelInfoContainer SP").AddComponent<LevelInfoContainerScript>();
		info.lvlIndex = level;
		info.planetName = planet;
		info.maxLvlScore = maxScore;
		return info;
	}

	static GameObject Coin(float x, int score)
	{
		// A score above 10 makes a spinning Diamond, so Coin(6, 100) is a diamond and Coin(3, 10)
		// is a coin.
		GameObject c = Box(Make(score > 10 ? "Diamond" : "Coin", x, 1), 0.5f, 0.5f, 0.5f, true);
		c.AddComponent<Renderer>();
		c.AddComponent<CoinScriptSP>().score = score;
		if (score > 10) c.AddComponent<DiamondRotationScript>();
		return c;
	}

	// A ship part or fuel tank: the holder with its sound and particles, and the part itself.
	static GameObject Part(string name, float x, bool tank, bool learning)
	{
		GameObject holder = Make(name, x, 1);
		holder.AddComponent<AudioSource>();
		Make("ParticleSystem", 0, 0, 0, holder);
		GameObject part = Box(Make("Part", 0, 0, 0, holder), 0.6f, 0.6f, 0.6f, true);
		part.AddComponent<Renderer>();
		ShipCollectedScript s = part.AddComponent<ShipCollectedScript>();
		s.isTank = tank;
		s.learning = learning;
		return part;
	}

	static GameObject Heart(float x)
	{
		GameObject h = Box(Make("Heart", x, 1), 0.5f, 0.5f, 0.5f, true);
		h.AddComponent<HeartScript>();
		return h;
	}

	static void Level(int n)
	{
		string planet = "Planet " + n;
		// The last match wins; levels 1 to 22 are all listed, so "Planet n" only names numbers
		// outside that range.
		foreach (var p in planets) if (p.level == n) planet = p.name;
		int score;
		TaskType task;
		bool hasTask = tasks.TryGetValue(n, out task);
		// The default 560 equals two coins of 10, five diamonds of 100 and the two default enemies
		// at EnemyScript's 20 each.
		LevelInfoContainerScript info = Info(n, planet, scoreGoals.TryGetValue(n, out score) ? score : 560);
		GameObject player = Player(false);
		player.GetComponent<PlayerGoalScript>().goalType = scoreGoals.ContainsKey(n) ? GoalType.Score : GoalType.Piece;
		Ground(110);

		List<GameObject> coins = new List<GameObject> { Coin(3, 10), Coin(4, 10) };
		for (int i = 0; i < 5; i++) coins.Add(Coin(6 + i, 100));
		GameObject heart = Heart(12);
		// Ship parts end a level won by pieces. A task level has none, but level 21's four components.
		GameObject[] parts = !hasTask ? new[] { Part("ShipPart", 14, false, false), Part("FuelTank", 16, true, false) }
			: task == TaskType.CollectNoCoin ? new[] { 14f, 16, 50, 68 }.Select(x => Part("Component", x, false, false)).ToArray() : new GameObject[0];
		// This is 2 in a plain level, 4 in level 21 and 0 in the other task levels, and
		// TryToOpenWayOut counts it down.
		info.shipParts = parts.Length;
		GameObject enemies = Make("Enemies");
		GameObject worm = Enemy<EnemyMovingScript>("Worm", 20, enemies), evil = Enemy<EvilCyrcloidMovingScript>("EvilCyrcloid", 46, enemies);
		// A child of the laser walker, so Kill, which calls Died on every Awareness under the
		// walker, reaches this gun.
		GameObject gun = Make("Gun", 0, 1, 0, evil, "Enemy");
		gun.AddComponent<Renderer>();
		gun.AddComponent<AudioSource>();
		Awareness aware = gun.AddComponent<Awareness>();
		aware.EnemyLaser = Prefab("EnemyLaser");
		aware.EnemyLaserAim = Prefab("EnemyLaserAim");
		if (hasTask)
		{
			TaskManagerScript manager = Make("TaskManager").AddComponent<TaskManagerScript>();
			manager.taskType = task;
			// As many pieces as the goal text names: level 8 the enemy Cyrcloid, 11 five worms, 14 four
			// power plates, 16 four enemies, 17 five diamonds, 20 the heart, 21 four components.
			float[] more = { 14, 50, 68, 102 };
			// GetRange(2, 5) skips the two plain coins and takes the five diamonds; level 16 pairs
			// two new worms with the two default enemies, and level 21 falls through to its
			// components.
			GameObject[] pieces = n == 8 ? new[] { evil }
				: n == 11 ? more.Select(x => Enemy<EnemyMovingScript>("Worm", x, enemies)).Prepend(worm).ToArray()
				: n == 16 ? more.Take(2).Select(x => Enemy<EnemyMovingScript>("Worm", x, enemies)).Concat(new[] { worm, evil }).ToArray()
				: n == 14 ? more.Select(x => { GameObject plate = Coin(x, 10); plate.name = "PowerPlate"; return plate; }).ToArray()
				: n == 17 ? coins.GetRange(2, 5).ToArray()
				: task == TaskType.Find ? new[] { heart } : parts;
			foreach (GameObject piece in pieces) piece.AddComponent<TaskPiece>().taskManager = manager;
			// Set from the array, so the count follows the pieces built above.
			manager.piecesToComplete = pieces.Length;
		}

		GameObject zone = Box(Make("ForcingZone", 24, 1), 1, 2, 1, true);
		zone.AddComponent<AudioSource>();
		zone.AddComponent<ForcingZoneScript>().direction = Direct.Up;
		GameObject bridge = Box(Make("Bridge", 31, 4), 3, 0.5f, 2);
		// Starts inactive, and the teleport's addon is given it to activate.
		bridge.SetActive(false);
		GameObject teleport = Box(Make("Teleport", 27, 1), 1, 2, 1, true);
		teleport.AddComponent<AudioSource>();
		TeleportScript ts = teleport.AddComponent<TeleportScript>();
		ts.ExtractPoint = Make("ExtractPoint", 31, 3);
		ts.addon = true;
		teleport.AddComponent<TeleportAddonScript>().objectsToActivate = new[] { bridge };
		Box(Make("DarkZone", 34, 2), 1, 4, 1, true).AddComponent<DarkTrigger>();
		Box(Make("LightTrap", 37, 1), 1, 2, 1, true).AddComponent<LightTrigger>();
		Box(Make("EnergyStation", 38, 1), 1, 2, 1, true).AddComponent<EnergyStationScript>();
		Box(Make("LaserBarrel", 39, 1), 1, 2, 1, true).AddComponent<LightTrigger>().laserTrig = true;

		// The turret stands on a base above the path; the button on the path stops it.
		Box(Make("TurretBase", 57, 3), 1, 1, 2);
		GameObject turret = Box(Make("TurretBarell", 57, 4), 1, 1, 1);
		turret.AddComponent<AudioSource>();
		turret.AddComponent<Rigidbody>();
		TurretShootingScript shooting = turret.AddComponent<TurretShootingScript>();
		// The shot drops from the muzzle, beside the base, onto the path.
		shooting.BulletPrefab = Box(Prefab("Bullet"), 0.2f, 0.2f, 0.2f, true);
		shooting.BulletPrefab.AddComponent<Rigidbody>();
		shooting.BulletPrefab.AddComponent<BulletScript>();
		// A local x of -0.8 puts the muzzle at world x 56.2, just outside the base's span of 56.5
		// to 57.5.
		shooting.InstantiatePosition = Make("Muzzle", -0.8f, 0, 0, turret).transform;
		ColliderObjectsActivation near = Make("TurretActivator", 57, 1).AddComponent<ColliderObjectsActivation>();
		near.objectsToActivate = new[] { turret };
		near.playerRef = player;
		near.isTurret = true;
		// A centre at 0.1 puts the 0.2-high button flush on the ground's top at 0.
		GameObject button = Box(Make("TurretButton", 54, 0.1f), 1, 0.2f, 1, true);
		TurretDeactivatorScript deactivator = button.AddComponent<TurretDeactivatorScript>();
		deactivator.Button = button;
		deactivator.Turret = turret;

		// Tagged Moving like the killing circle, and both carry a MovingPauserScript; the brick
		// runs between the BrickStart and BrickEnd points, from x 60 to 66.
		GameObject brick = Box(Make("MBrick", 60, 2.5f, 0, tag: "Moving"), 3, 0.5f, 2);
		BrickMovingScript bms = brick.AddComponent<BrickMovingScript>();
		bms.p1 = Make("BrickStart", 60, 2.5f).transform;
		bms.p2 = Make("BrickEnd", 66, 2.5f).transform;
		brick.AddComponent<MovingPauserScript>();
		// Scaled by the brick, the local 1.5 and height 2 become 0.75 above its centre and 1 high,
		// so this is a 3-wide trigger from y 2.75 to 3.75, right on the brick's top at 2.75.
		Box(Make("PlatformParenter", 0, 1.5f, 0, brick), 1, 2, 1, true).AddComponent<MovingPlatformParenterScript>();
		GameObject circle = Box(Make("KillingCircle", 72, 1, 0, tag: "Moving"), 1, 1, 1, true);
		circle.AddComponent<KillingCircleScript>();
		circle.AddComponent<MovingPauserScript>();

		// The blast point sits above the three bricks at x 80 to 82, y 4.
		List<GameObject> blast = new List<GameObject> { Make("BrickBlast", 81, 5) };
		for (int i = 0; i < 3; i++)
		{
			GameObject b = Box(Make("Brick", 80 + i, 4, 0, tag: "Bricks"), 1, 1, 1);
			b.AddComponent<Renderer>();
			b.AddComponent<BrickScript>();
		}
		Box(Make("DestructingTrigger", 78, 1), 1, 2, 1, true).AddComponent<DestructingTrigger>().explosionSource = blast;
		GameObject lamp = Make("Lamp", 86, 3);
		lamp.AddComponent<Light>();
		lamp.SetActive(false);
		ColliderObjectActivation lampNear = Make("LampActivator", 86, 1).AddComponent<ColliderObjectActivation>();
		lampNear.objectToActivate = lamp;
		lampNear.playerRef = player;
		GameObject helpDie = Box(Make("HelpDie", 90, 1), 0.2f, 0.2f, 0.2f, true);
		helpDie.AddComponent<Renderer>().enabled = false;
		helpDie.AddComponent<HelpDieScript>();
		Make("Ring", 95, 3).AddComponent<RingScript>();
		GameObject ship = Make("Ship", 98, 1);
		ship.AddComponent<AudioSource>();
		// EndLevel calls Activate and Departure on this script before the scene changes.
		info.departure = ship.AddComponent<DepartureScript>();
		Make("Smoke", 0, -1, 0, ship, "Smoke").SetActive(false);
		Make("Flames", 0, -1.5f, 0, ship).SetActive(false);
		GameObject touch = Make("TouchButton");
		touch.AddComponent<GUITexture>().texture = Tex("Left");
		touch.AddComponent<MouseLogic>().secondTexture = Tex("LeftPressed");
	}

	static void LearningLevel()
	{
		// Level index 0, with the scene's name as its planet name.
		Info(0, "LearningLevel", 100);
		GameObject player = Player(true);
		player.GetComponent<PlayerGoalScript>().goalType = GoalType.Piece;
		Ground(75);
		// One help trigger for each help text, 4 units apart.
		for (int i = 0; i < 14; i++)
		{
			// Help i sits at 3 + 4i, so help 9 is at 39 and help 10 at 43, where the dark zone and
			// energy station stand, and help 13 is at 55.
			HelpTrigger help = Box(Make("Help " + i, 3 + 4 * i, 1), 1, 2, 1, true).AddComponent<HelpTrigger>();
			help.i = i;
			help.goalSkin = new GUISkin();
		}
		// The tunnel that builds the battery in (help 9) and an energy station (help 10).
		Box(Make("DarkZone", 39, 2), 1, 4, 1, true).AddComponent<DarkTrigger>();
		Box(Make("EnergyStation", 43, 1), 1, 2, 1, true).AddComponent<EnergyStationScript>();
		// The pickups, the part and the worm sit between help triggers, and the exit at 62 lies
		// within the ground's span of -5 to 70.
		Coin(13, 10);
		Heart(17);
		Part("ShipPart", 29, false, true);
		Enemy<EnemyMovingScript>("Worm", 22, Make("Enemies"));
		Box(Make("LevelExit", 62, 1), 1, 2, 1, true).AddComponent<LevelExitScriptLearn>();
	}

	static void Ending()
	{
		GameObject cam = Make("Main Camera", 0, 1, -10);
		cam.AddComponent<Camera>();
		GameObject spot = Make("Spotlight", 0, 5, -5);
		spot.AddComponent<Light>();
		EndingManagerScript e = Make("EndingManager").AddComponent<EndingManagerScript>();
		// The camera and spotlight made here are handed to the ending manager.
		e.cam = cam;
		e.spotLight = spot;
		e.endingSkin = new GUISkin();
		e.width = 400;
		e.height = 60;
		e.scoreWidth = 300;
		e.yScreenMultiplier = 2;
		e.yScreenMultiplierScore = 3;
		e.yScreenMultiplierButton = 1.5f;
	}
}

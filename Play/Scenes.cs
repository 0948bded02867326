// Builds what Unity's scene and prefab files would hold: the scripts' own classes with plain values.
using UnityEngine;

/// <summary>
/// Each scene is an action registered by name in Engine.scenes; Engine.Load clears the live objects
/// and calls it, and the helpers below create GameObjects, which join Engine.objects as soon as
/// they are constructed.
/// </summary>
public static class Scenes {
	public static void Register() {
		Engine.scenes["MainMenu"] = MainMenu;
		Engine.scenes["Options"] = Options;
		Engine.scenes["Credits"] = Credits;
		Engine.scenes["Level_Bullet"] = () => Waves(1, "Wave 1\nBullets");
		Engine.scenes["Level_Cloud"] = () => Waves(3, "Wave 2\nClouds");
		Engine.scenes["Level_Spike"] = () => Waves(4, "Wave 3\nSpikes");
		Engine.scenes["Level_Wall"] = () => Waves(2, "Wave 4\nWalls");
		Engine.scenes["Level_Boss"] = Boss;
		Prefabs();	// built before a scene is loaded, so loading takes them out of the scene
	}

	/// <summary>
	/// A plain object at (x, y, 0); the GameObject constructor has already given it a Transform and
	/// put it among the live objects.
	/// </summary>
	static GameObject Thing(string name, float x, float y, string tag = "Untagged") {
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static GameObject Drawn(string name, float x, float y, string tag = "Untagged") {
		GameObject o = Thing(name, x, y, tag);
		o.AddComponent<SpriteRenderer>();
		return o;
	}

	/// <summary>
	/// May be called twice on one object, as the walls below do, which gives it two boxes but only
	/// one Rigidbody2D. Engine.Physics ignores pairs that share an object or where neither has a
	/// body, so two bodiless boxes never touch.
	/// </summary>
	static GameObject Solid(GameObject o, float width, float height, bool body, bool trigger = false, float centerY = 0) {
		BoxCollider2D box = o.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.center = new Vector2(0, centerY);
		box.isTrigger = trigger;
		if (body && o.rigidbody2D == null)
			o.AddComponent<Rigidbody2D>();
		return o;
	}

	static GUIText Text(string name, float x, float y, string text) {
		GUIText guiText = Thing(name, x, y).AddComponent<GUIText>();
		guiText.text = text;
		return guiText;
	}

	/// <summary>
	/// Camera.main finds this camera by the MainCamera tag. With orthographicSize 6 and the stub's
	/// aspect of 16/9, it sees x from -10.67 to 10.67 and y from -6 to 6, so anything at x 13
	/// starts off screen.
	/// </summary>
	static void MainCamera() {
		GameObject camera = Thing("Main Camera", 0, 0, "MainCamera");
		camera.AddComponent<Camera>().orthographicSize = 6;
		camera.AddComponent<CameraController>();
	}

	static void Music(bool mainmenu) {
		GameObject o = Thing("MainMenuMusic", 0, 0);
		MainMenuMusic music = o.AddComponent<MainMenuMusic>();
		music.audio = o.AddComponent<AudioSource>();
		music.mainmenu = mainmenu;
	}

	static void MainMenu() {
		MainCamera();
		MainMenuController menu = Thing("MainMenuController", 0, 0).AddComponent<MainMenuController>();
		menu.spawnTimer = 20;
		Drawn("Arrow", -2.7f, -1).AddComponent<ArrowController>().screen = menu;
		string[] options = { "Game Start", "Options", "Credits", "Exit" };
		for (int i = 0; i < options.Length; i++)
			Text(options[i], 0.4f, (5f - i) / 12, options[i]);
		Solid(Drawn("Logo", 0, 3, "Logo"), 8, 3, false);
		// The four walls sit just past the camera's edges (±11.2 and ±6.5 against ±10.67 and ±6);
		// having no body, they push the two LogoCat bodies back whenever those overlap them.
		Solid(Thing("Wall", 0, 6.5f, "Wall"), 24, 1, false);
		Solid(Thing("Wall", 0, -6.5f, "Wall"), 24, 1, false);
		Solid(Thing("Wall", -11.2f, 0, "Wall"), 1, 14, false);
		Solid(Thing("Wall", 11.2f, 0, "Wall"), 1, 14, false);
		Solid(Drawn("LogoCat", -5, -3), 1, 1, true).AddComponent<LogoCat>();
		Solid(Drawn("LogoCat", 5, -3), 1, 1, true).AddComponent<LogoCat>();
		Music(true);
	}

	static void Options() {
		MainCamera();
		Thing("Options", 0, 0).AddComponent<Options>().names = Text("Names", 0.5f, 0.5f, "");
		Music(false);
	}

	static void Credits() {
		MainCamera();
		Credits credits = Thing("Credits", 0, 0).AddComponent<Credits>();
		credits.credits = Text("Title", 0.5f, 0.9f, "");
		credits.names = Text("Names", 0.5f, 0.5f, "");
		Music(false);
	}

	static GameObject Player(string name, float y) {
		return Solid(Drawn(name, -8, y, "Player"), 1, 1, true);
	}

	/// <summary>
	/// Setup shared by all five levels; it returns the PointsCalculator so the caller can hand it
	/// to its spawner. The two shooters point at each other, and player 2 alone gets the score text
	/// here.
	/// </summary>
	static PointsCalculator Level(int level, string title) {
		MainCamera();
		GUIText score = Text("Score", 0.02f, 0.98f, "0");
		score.gameObject.AddComponent<ScoreTextbox>();
		PointsCalculator points = Thing("PointsCalculator", 0, 0).AddComponent<PointsCalculator>();
		points.pointMultiplier = 100;
		points.score = score;
		ShooterController_1 player1 = Player("Player 1", 1).AddComponent<ShooterController_1>();
		ShooterController_2 player2 = Player("Player 2", -1).AddComponent<ShooterController_2>();
		player1.player2 = player2.gameObject;
		player2.player1 = player1.gameObject;
		player2.scoreTextbox = score.gameObject;
		Drawn("Player 1 HP", 0, 0).AddComponent<ShooterHPController>().shooter = player1;
		Drawn("Player 2 HP", 0, 0).AddComponent<ShooterHPController>().shooter = player2;
		PowerupSpawner powerups = Thing("PowerupSpawner", 0, 0).AddComponent<PowerupSpawner>();
		powerups.spawnTimer = 10;
		powerups.pointCalc = points;
		GameObject o = Thing("InfiniteMusic", 0, 0);
		InfiniteMusic music = o.AddComponent<InfiniteMusic>();
		music.audio = o.AddComponent<AudioSource>();
		music.level = level;
		Thing("IntroController", 0, 0).AddComponent<IntroController>().waveIntro = Text("Wave", 0.5f, 0.7f, title);
		return points;
	}

	/// <summary>
	/// The level number feeds both the music and the enemy spawner and does not follow the wave
	/// order: Level_Wall, titled Wave 4, passes 2.
	/// </summary>
	static void Waves(int level, string title) {
		PointsCalculator points = Level(level, title);
		EnemySpawner spawner = Thing("EnemySpawner", 0, 0).AddComponent<EnemySpawner>();
		spawner.pointCalc = points;
		spawner.level = level;
		spawner.endTime = 30;
		spawner.spawnTimer = 40;
	}

	/// <summary>
	/// The boss starts at x 17, beyond the camera's right edge of 10.67. Its box is a trigger with
	/// a body, so overlaps send OnTriggerEnter2D and push nothing.
	/// </summary>
	static void Boss() {
		PointsCalculator points = Level(5, "Final Wave\nBoss");
		BossSpawner spawner = Thing("BossSpawner", 0, 0).AddComponent<BossSpawner>();
		spawner.pointCalc = points;
		spawner.spawnTimer = 40;
		GameObject boss = Solid(Drawn("Boss", 17, 0, "Boss"), 3, 6, true, true);
		boss.AddComponent<BossController>().maxHP = 1000;
		GameObject bar = Drawn("Boss HP", 0, 0);
		// Parenting makes the bar follow the boss, since Transform.position adds the parent's
		// position. The local offset of 3.5 puts the bar just above the box's top edge at 3.
		bar.transform.parent = boss.transform;
		bar.transform.localPosition = new Vector3(0, 3.5f, 0);
		BossHPController hp = bar.AddComponent<BossHPController>();
		hp.maxHP = 1000;
		hp.scoreTextbox = points.score.gameObject;
	}

	static GameObject Prefab(GameObject o) {
		Resources.assets["Prefabs/" + o.name] = o;
		return o;
	}

	static void Star(string name, float horizontalSpeed) {
		StarController star = Prefab(Drawn(name, 0, 0)).AddComponent<StarController>();
		star.lifetime = 60;
		star.sizeMultiplier = 0.1f;
		star.horizontalSpeed = horizontalSpeed;
	}

	/// <summary>
	/// Enemy prefabs wait at x 13, off screen to the right, with the Enemy tag and a body. T is
	/// added last and returned so the caller can set its fields.
	/// </summary>
	static T Enemy<T>(string name, float width, float height) where T : Component, new() {
		return Solid(Prefab(Drawn(name, 13, 0, "Enemy")), width, height, true).AddComponent<T>();
	}

	static void Prefabs() {
		Star("Star", 0);
		Star("ShootingStar", 8);
		Star("ShiningStar", 0);
		Solid(Prefab(Drawn("Infinite_Ammo", 0, 0)), 0.6f, 0.6f, true).AddComponent<CatController>();
		GameObject explosion = Prefab(Drawn("Explosion", 0, 0));
		explosion.AddComponent<Animator>();
		explosion.AddComponent<ExplosionAnimator>();
		Prefab(Drawn("Hud", 0, 0)).AddComponent<Hud>();
		GameObject popup = Prefab(Text("ScoreKill", 0, 0, "").gameObject);
		popup.AddComponent<Rigidbody2D>();
		TextFade fade = popup.AddComponent<TextFade>();
		fade.fadeInTime = 0.2f;
		fade.noFadeTime = 0.5f;
		fade.fadeOutTime = 0.3f;
		GameObject victoryCat = Prefab(Drawn("VictoryCat", 0, 7));
		victoryCat.AddComponent<Rigidbody2D>();
		victoryCat.AddComponent<VictoryKatController>();
		Solid(Prefab(Drawn("Powerup", 13, 0)), 0.8f, 0.8f, true, true).AddComponent<PowerUp>();
		Prefab(Text("WaveCleared", 0.5f, 0.5f, "Wave Cleared!").gameObject).AddComponent<WaveClearedController>();
		Enemy<SpikeBullet>("SpikeBullet", 0.4f, 0.4f);
		Enemy<BulletBlack>("BulletBlack", 0.6f, 0.4f);
		Enemy<BulletBlue>("BulletBlue", 0.6f, 0.4f);
		Enemy<BulletRed>("BulletRed", 0.6f, 0.4f);
		Enemy<CloudBlack>("CloudBlack", 1.2f, 0.8f);
		Enemy<CloudBlue>("CloudBlue", 1.2f, 0.8f);
		Enemy<CloudRed>("CloudRed", 1.2f, 0.8f);
		Enemy<SpikeBlue>("SpikeBlue", 0.8f, 0.8f).ammoTimer = 2;
		Enemy<SpikeRed>("SpikeRed", 0.8f, 0.8f).ammoTimer = 2;
		for (int i = 0; i <= 10; i++) {
			// a wall from y = -7 to 7 with a gap 2.5 high, whose middle is at its own height
			float gap = -4 + 0.8f * i;
			// For i = 0, gap = -4: the lower box is 1.75 high and centred at -6.125 (y -7 to
			// -5.25), and the upper one is 9.75 high and centred at 2.125 (y -2.75 to 7), which
			// leaves -5.25 to -2.75 open. Since i runs from 0 to 10, the gap's middle steps by 0.8
			// from -4 to 4.
			GameObject wall = Solid(Prefab(Drawn("Wall" + i, 13, 0, "Enemy")), 1, gap + 5.75f, true, false, (gap - 8.25f) / 2);
			// Both halves share the one object, body and WallController, so they move together and
			// never collide with each other.
			Solid(wall, 1, 5.75f - gap, true, false, (gap + 8.25f) / 2).AddComponent<WallController>();
		}
	}
}

// One test a job of ../shared/GAME.md, through Play's scenes and the real scripts, then the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]	// the engine is one static world

/// <summary>
/// Every test begins with Game.Start, which reloads a scene into the one static engine, so no test
/// depends on what an earlier one left.
/// </summary>
public class GameTests {
	/// <summary>
	/// Asserts that each line parses, so a mistyped key or axis fails the test instead of being
	/// skipped.
	/// </summary>
	static void Play(params string[] lines) {
		foreach (string line in lines)
			Assert.True(Game.Step(line));
	}

	/// <summary>
	/// Takes the first matching component in Engine.objects order and throws when there is none.
	/// </summary>
	static T Find<T>() where T : Component {
		return Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
	}

	/// <summary>
	/// Matches whole names, so an instantiated copy has to be counted with its "(Clone)" suffix.
	/// </summary>
	static int Count(string name) {
		return Engine.objects.Count(o => o.name == name);
	}

	// Spawns a prefab, lets its Start place it, then puts it at (x, y).
	static GameObject Spawn(string prefab, float x, float y) {
		GameObject o = (GameObject)Object.Instantiate(Resources.Load("Prefabs/" + prefab));
		Play("1");
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	[Fact]
	public void MenuArrowStepsOnceAPushStopsAtTheEndsAndChooses() {
		Game.Start("MainMenu");
		Transform arrow = Find<ArrowController>().transform;
		// Between pushes the test plays an input-free frame to release the axis; without it, one
		// held push steps only once.
		Play("1 Vertical=1");
		Assert.Equal(-1f, arrow.position.y);
		Play("1", "5 Vertical=-1");
		Assert.Equal(-2f, arrow.position.y);
		// Three more pushes from -2 stop at -4, not -5, which shows -4 is the bottom end.
		Play("1", "1 Vertical=-1", "1", "1 Vertical=-1", "1", "1 Vertical=-1");
		Assert.Equal(-4f, arrow.position.y);
		Play("10", "1 Vertical=1");
		Assert.Equal(-3f, arrow.position.y);
		Assert.Contains("Star(Clone)", Game.Screen());
		Play("1 Return");
		Assert.Equal("Credits", Engine.scene);
	}

	[Fact]
	public void OptionsShowsItsMessageAndReturnsWithTheMusicGoingOn() {
		Game.Start("MainMenu");
		// One push down selects Options, the idle frame releases it, and Return opens it.
		Play("60", "1 Vertical=-1", "1", "1 Return", "1");
		Assert.Equal("Options", Engine.scene);
		Assert.Contains("No Options for now", Game.Screen());
		// The music's time keeps going past one second while the scene changes.
		Assert.True(Find<MainMenuMusic>().audio.time > 1);
		Play("1 Return");
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void CreditsShowNamesAndFallingCatsAndReturn() {
		Game.Start("Credits");
		Play("90");
		Assert.Contains("\"Credits\"", Game.Screen());
		Assert.Contains("Sam Placeholder", Game.Screen());
		Assert.Equal(10, Count("VictoryCat(Clone)"));
		Play("1 Return");
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void ExitQuits() {
		Game.Start("MainMenu");
		// Exit lies three single pushes below the first item, each push released by an idle frame.
		Play("1", "1 Vertical=-1", "1", "1 Vertical=-1", "1", "1 Vertical=-1", "1", "1 Return");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayersMoveThrowEveryFifthOfASecondAndScore() {
		Game.Start("Level_Bullet");
		// Axis names that contain a space are quoted, which Game.Step's first pattern accepts.
		Play("30 E RightShift Horizontal=1 \"Horizontal 2\"=1 \"Vertical 2\"=1");
		ShooterController_1 player1 = Find<ShooterController_1>();
		// With the precision argument, 3 compares to three decimal places.
		Assert.Equal(-3, player1.transform.position.x, 3);
		Transform player2 = Find<ShooterController_2>().transform;
		Assert.Equal(-3, player2.position.x, 3);
		Assert.Equal(4, player2.position.y, 3);
		Assert.Equal(6, Count("Infinite_Ammo(Clone)"));
		// The range allows for float drift: thirty frames give about 50 points, roughly 5/3 a
		// frame.
		Assert.InRange(PointsCalculator.points, 49.9f, 50.1f);
		Assert.Equal(((int)PointsCalculator.points).ToString(), Find<ScoreTextbox>().guiText.text);
		// Game.Screen writes a sprite as name, position and sprite name, so this reads player 1's
		// health bar at full health.
		Assert.Contains("Player 1 HP (-3.00, 1.50) hp100", Game.Screen());
	}

	[Fact]
	public void PlayersAreHeldOnScreenAndLTRTSlowsThem() {
		Game.Start("Level_Bullet");
		Transform player1 = Find<ShooterController_1>().transform;
		Play("120 Horizontal=1 Vertical=1");
		// After 120 frames up and right, player 1 is held at x 10.5 and y 5; a slowed 30-frame
		// move left then covers 1.5 units instead.
		Assert.Equal(new Vector3(10.5f, 5, 0), player1.position);
		Play("30 LTRT=-1 Horizontal=-1");
		Assert.Equal(9, player1.position.x, 3);
	}

	[Fact]
	public void EnemiesHurtPlayersAndCatsKillThemForPoints() {
		Game.Start("Level_Bullet");
		Play("1");
		GameObject black = Spawn("BulletBlack", 0, -1);
		GameObject blue = Spawn("BulletBlue", 4, 1);
		GameObject red = Spawn("BulletRed", 0, 4);
		float before = PointsCalculator.points;
		// One frame with E held, then 60 idle frames, so the bullets and the cats have time to
		// meet the players.
		Play("1 E", "60");
		Assert.Equal(60, Find<ShooterController_2>().getHP());
		Assert.Equal(100, Find<ShooterController_1>().getHP());
		// About 61 frames at the rate above give 101.7 points, which added to the 300 shown on
		// screen makes 401.7.
		Assert.InRange(PointsCalculator.points - before, 401, 402);
		Assert.Contains("\"300\"", Game.Screen());
		Assert.DoesNotContain(blue, Engine.objects);
		Assert.DoesNotContain(black, Engine.objects);
		Assert.DoesNotContain(red, Engine.objects);
	}

	[Fact]
	public void EnemiesOfTheLevelSpawnFromFiveSeconds() {
		Game.Start("Level_Cloud");
		Play("299");
		Assert.DoesNotContain(Engine.objects, o => o.tag == "Enemy");
		Play("30");
		Assert.Contains(Engine.objects, o => o.tag == "Enemy");
		Assert.All(Engine.objects.Where(o => o.tag == "Enemy"), o => Assert.StartsWith("Cloud", o.name));
	}

	[Fact]
	public void SpikesFireThreeBulletsAwayFromThemselves() {
		Game.Start("Level_Spike");
		Play("1");
		// The spike sits to the right of player 1 at y 1, so its bullets should travel left.
		Transform spike = Spawn("SpikeBlue", 10, 1).transform;
		Play("125");
		GameObject[] bullets = Engine.objects.Where(o => o.name == "SpikeBullet(Clone)").ToArray();
		Assert.Equal(3, bullets.Length);
		Assert.All(bullets, b => Assert.True(b.transform.position.x < spike.position.x - 0.8f));
		// The signs are compared in Engine.objects order, so the level bullet must come first,
		// then the upper, then the lower.
		Assert.Equal(new[] { 0, 1, -1 }, bullets.Select(b => System.Math.Sign(b.transform.position.y - spike.position.y)));
		Play("40");
		Assert.Equal(80, Find<ShooterController_1>().getHP());
	}

	[Fact]
	public void PowerupHealsBothPlayersUpTo100AndScores3000() {
		Game.Start("Level_Bullet");
		Play("1");
		ShooterController_1 player1 = Find<ShooterController_1>();
		// From 100, this leaves 60, so the heal is seen on player 1 while player 2 stays capped at
		// 100.
		player1.applyDamage(40);
		GameObject powerup = Spawn("Powerup", -6, 1);
		float before = PointsCalculator.points;
		Play("10");
		Assert.Equal(70, player1.getHP());
		Assert.Equal(100, Find<ShooterController_2>().getHP());
		// 3000 for the pickup plus about 16.7 for ten frames at the rate the thirty-frame test
		// shows.
		Assert.InRange(PointsCalculator.points - before, 3016, 3017);
		Assert.Contains("\"3000\"", Game.Screen());
		Assert.DoesNotContain(powerup, Engine.objects);
	}

	[Fact]
	public void GameOverExplodesStopsPointsAndShowsTheScoreAfterTwoSeconds() {
		Game.Start("Level_Bullet");
		Play("1");
		Find<ShooterController_1>().applyDamage(100);
		Play("1");
		Assert.Equal(2, Count("Explosion(Clone)"));
		float points = PointsCalculator.points;
		// Return is held through the first second and must not leave the level yet.
		Play("60 Return");
		Assert.Equal("Level_Bullet", Engine.scene);
		Play("2");
		Assert.Equal(2, Count("ShiningStar(Clone)"));
		Play("70");
		Assert.Equal(points, PointsCalculator.points);
		// Game.Screen joins the text's lines with " / ", and a GUIText position is in viewport
		// units, so (0.50, 0.50) is the middle of the screen.
		Assert.Contains("\"Score: " + (int)points + " / Press Start\" at (0.50, 0.50)", Game.Screen());
		Assert.Contains("Hud(Clone) (0.00, 0.00)", Game.Screen());
		Play("1 Return", "1");
		Assert.Equal("MainMenu", Engine.scene);
		// Going back to the menu resets the score.
		Assert.Equal(0, PointsCalculator.points);
	}

	[Fact]
	public void ClearedWavesLeadToTheBossWithScoreAndMusicGoingOn() {
		Game.Start("Level_Bullet");
		foreach (string next in new[] { "Level_Cloud", "Level_Spike", "Level_Wall", "Level_Boss" }) {
			// Shortening the spawner lets each wave end after one frame of spawning instead of its
			// full length.
			Find<EnemySpawner>().endTime = 1;
			Play("60");
			Assert.Contains("\"Wave Cleared!\"", Game.Screen());
			Play("482");
			Assert.Equal(next, Engine.scene);
		}
		Play("1");
		// Neither the music nor the score restarted across the four scene loads.
		Assert.True(Find<InfiniteMusic>().audio.time > 36);
		Assert.True(PointsCalculator.points > 3600);
	}

	[Fact]
	public void BossKilledByCatsLeavesTheWinText() {
		Game.Start("Level_Boss");
		Play("1");
		// With HP lowered, the cats thrown in 240 frames can kill the boss, and 120 more frames
		// bring up the win text.
		Find<BossController>().setHP(20);
		Play("240 E", "120");
		Assert.Contains("happily ever after", Game.Screen());
		Assert.DoesNotContain(Engine.objects, o => o.tag == "Boss");
		Assert.Contains(Engine.objects, o => o.name == "VictoryCat(Clone)");
		Play("1 Return");
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void BossSpawnsBlackBulletsAndCloudsToo() {
		Game.Start("Level_Boss");
		Play("1");
		BossSpawner spawner = Find<BossSpawner>();
		// Direct calls, with no frames run, produce enough spawns to expect at least one black
		// bullet and one black cloud.
		for (int i = 0; i < 60; i++) {
			spawner.spawnBullet();
			spawner.spawnCloud();
		}
		Assert.True(Count("BulletBlack(Clone)") > 0);
		Assert.True(Count("CloudBlack(Clone)") > 0);
	}

	[Fact]
	public void BossStopsAtItsPlaceCostsATouchingPlayer100AndShowsTensOfPercent() {
		Game.Start("Level_Boss");
		// Holding right for 240 frames walks player 1 into the boss, and one touch takes all 100
		// HP.
		Play("240 Horizontal=1");
		Assert.Equal(0, Find<ShooterController_1>().getHP());
		Play("120");
		BossController boss = Find<BossController>();
		Assert.InRange(boss.transform.position.x, 9.3f, 9.35f);
		// Ten damage leaves 90, which the health bar's sprite name shows as hp90.
		boss.SendMessage("applyDamageToEnemy", 10);
		Play("1");
		Assert.Matches("Boss HP \\(.*\\) hp90", Game.Screen());
	}
}

/*
 * Plays levels through the Play harness and checks what the player sees and keeps: spawning and
 * which player survives a reload, running and jumping, the HUD text, scoring and level ends,
 * enemies, deaths and the shield, the pause menu, the battery, turrets, pushing zones, moving
 * things and objects that switch on and off with distance. Each test opens a Play in a using
 * block, so it is disposed at the end. It goes to the map or a level, then moves the player object
 * named Tester with Play.Place or with input steps given to play.Do. It then reads positions,
 * components, the screen text and PlayerPrefs keys that start with Tester_. Time passes through
 * play.Do steps such as wait, hold and press.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// The player is looked up by name through Play.Obj on every read and never cached, so after a
	/// level load it gives whichever Tester object exists at that moment.
	/// </summary>
	static GameObject Player { get { return Play.Obj("Tester"); } }
	static StatsScript Stats { get { return Player.GetComponent<StatsScript>(); } }

	[Fact]
	public void ThePlayerSpawnsInItsColourAndTheHigherScoreStays()
	{
		using (Play play = new Play())
		{
			play.ToMap();
			// The colour key is set before LoadLevel, so the check on Top's material after the
			// load tests that the new level applied the stored colour.
			PlayerPrefs.SetString("Tester_CurrentColor", "Red");
			Application.LoadLevel("LVL_2");
			play.Do("wait 0.1");
			Assert.Equal(Play.At("SpawnPoint").x, Play.At("Tester").x);
			Assert.Equal(Color.red, Play.Get<Renderer>("Top").material.color);
			// The kept player meets the new scene's player: the higher score stays.
			Stats.Score = 500;
			// This keeps a reference to the player from before the reload, so Assert.Same can
			// check that the surviving player is that same instance and not the scene's fresh one.
			GameObject kept = Player;
			Application.LoadLevel("LVL_2");
			play.Do("wait 0.1");
			Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
			Assert.Same(kept, GameObject.FindGameObjectWithTag("Player"));
			// On a tie the new scene's player stays, and it is the one that respawns.
			Stats.Score = 0;
			Application.LoadLevel("LVL_2");
			play.Do("wait 0.1");
			Play.Place("Tester", 30, 1);
			Stats.Died();
			play.Do("wait 3");
			Assert.Equal(Play.At("SpawnPoint").x, Play.At("Tester").x);
			// After the 3 s respawn wait the player's box collider must be enabled again.
			Assert.True(Player.GetComponent<BoxCollider>().enabled);
		}
	}

	[Fact]
	public void ArrowsRunJumpJumpsAndTheBodyTurns()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			play.Do("hold RightArrow 0.5");
			// A precision of 0 rounds both values to whole numbers before comparing, so an x of
			// roughly 1.5 to 2.5 after 0.5 s of running passes.
			Assert.Equal(2, Play.At("Tester").x, 0);
			play.Do("hold LeftArrow 0.1");
			Assert.Equal(180, Play.Obj("CyrcloidBody").transform.localRotation.eulerAngles.y, 1);
			Assert.Equal("Run", Play.Get<Animation>("CyrcloidBody").playing);
			play.Do("press Jump", "wait 0.5");
			Assert.True(Play.At("Tester").y > 3.5f);
			play.Do("wait 1");
			// After 1.5 s in all the jump has landed, back at height 1 (checked to one decimal),
			// and the body's animation is Stand again.
			Assert.Equal(1, Play.At("Tester").y, 1);
			Assert.Equal("Stand", Play.Get<Animation>("CyrcloidBody").playing);
		}
	}

	[Fact]
	public void TheHudShowsLevelLivesScoreAndPercent()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			// The HUD labels come in this order: level number, lives, score over goal, percent.
			Assert.StartsWith("label: 2\nlabel: 3\nlabel: 0/400\nlabel: 0%", Play.Screen);
			play.Do("hold RightArrow 0.8");
			// The coin at x 4 gives a score of 10 out of 400, which is 2.5%, and the HUD shows it
			// as 2%.
			Assert.StartsWith("label: 2\nlabel: 3\nlabel: 10/400\nlabel: 2%", Play.Screen);
		}
	}

	[Fact]
	public void CoinsAndDiamondsScoreUntilTheScoreGoalEndsTheLevel()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			Play.Place("Tester", 4, 1);
			play.Do("wait 0.1");
			// The coin at x 4 is worth 10.
			Assert.Equal(10, Stats.Score);
			Play.Place("Tester", 7.5f, 1);
			play.Do("wait 0.1");
			// The diamond at 7.5 adds 200, making 210.
			Assert.Equal(210, Stats.Score);
			Assert.Equal("", PlayerPrefs.GetString("Tester_PlanetsDone"));
			Play.Place("Tester", 9.5f, 1);
			play.Do("wait 0.1");
			// Another 200 at 9.5 brings the score to 410, which passes the goal of 400. The
			// planet's name is then appended to PlanetsDone, and each entry starts with a comma.
			Assert.Equal(",Oria", PlayerPrefs.GetString("Tester_PlanetsDone"));
			Assert.Equal(410, PlayerPrefs.GetFloat("Tester_Score"));
		}
	}

	[Fact]
	public void TheLastShipPartEndsAPieceLevelAndATankWidensTheRadar()
	{
		using (Play play = new Play())
		{
			play.ToLevel(1);
			Play.Place("Tester", 14, 1);
			play.Do("wait 0.1");
			Assert.Equal("", PlayerPrefs.GetString("Tester_PlanetsDone"));
			Play.Place("Tester", 16, 1);
			play.Do("wait 0.1");
			// Only the second placement, at x 16, ends the level. The tank flag, the fuel count
			// and a radar range of 20 are then stored together.
			Assert.Equal(",Pxipb Livytrap", PlayerPrefs.GetString("Tester_PlanetsDone"));
			Assert.Equal(1, PlayerPrefs.GetInt("Tester_Pxipb Livytrap_tankCollected"));
			Assert.Equal(1, PlayerPrefs.GetInt("Tester_CollectedFuel"));
			Assert.Equal(20, PlayerPrefs.GetFloat("Tester_RadarRange"));
			play.Do("wait 3.2");
			// The radar object only takes the new range as its scale after the 3.2 s wait.
			Assert.Equal(20, Play.Obj("Radar").transform.localScale.x);
			// A planet's tank counts once.
			Application.LoadLevel("LVL_1");
			play.Do("wait 0.1");
			Play.Place("Tester", 14, 1);
			play.Do("wait 0.1");
			Play.Place("Tester", 16, 1);
			play.Do("wait 3.2");
			Assert.Equal("LevelSelect", play.Do("scene"));
			// Replaying the level still ends it (the scene becomes LevelSelect), but the fuel
			// stays at 1 and the radar at 20, so a tank counts once per planet.
			Assert.Equal(1, PlayerPrefs.GetInt("Tester_CollectedFuel"));
			Assert.Equal(20, PlayerPrefs.GetFloat("Tester_RadarRange"));
		}
	}

	[Fact]
	public void AtTheEndTheShipDepartsAndTheMapOrTheEndingLoads()
	{
		using (Play play = new Play())
		{
			play.ToLevel(1);
			// TryToOpenWayOut(true) is called directly to open the exit without collecting
			// anything.
			Play.Get<LevelInfoContainerScript>("_LevelInfoContainer SP").TryToOpenWayOut(true);
			play.Do("wait 1");
			Assert.True(Play.Obj("Smoke").activeSelf);
			// The smoke must be active and detached from any parent.
			Assert.Null(Play.Obj("Smoke").transform.parent);
			Assert.True(Play.At("Ship").y > 1);
			play.Do("wait 2.1");
			Assert.Equal("LevelSelect", play.Do("scene"));
			// About 3.1 s after the exit opens the map loads, and no Player-tagged object is
			// carried into it.
			Assert.Empty(GameObject.FindGameObjectsWithTag("Player"));

			Application.LoadLevel("LVL_21");
			play.Do("wait 0.1");
			Play.Get<LevelInfoContainerScript>("_LevelInfoContainer SP").TryToOpenWayOut(true);
			play.Do("wait 3.1");
			// LVL_21 is the last level, so its exit loads Ending instead of the map.
			Assert.Equal("Ending", play.Do("scene"));
		}
	}

	[Fact]
	public void TaskLevelsAreWonByAsManyPiecesAsTheirGoalNames()
	{
		using (Play play = new Play())
		{
			play.ToMap();
			// Level: the goal text and its pieces.
			foreach (var (level, goal, count) in new[] { (8, "the enemy Cyrcloid", 1), (11, "Kill 5 worms", 5), (14, "4 power plates", 4),
				(16, "Kill 4 enemies", 4), (17, "Collect 5 bloody diamonds", 5), (20, "the carbon heart", 1), (21, "4 components", 4) })
			{
				Application.LoadLevel("LVL_" + level);
				play.Do("wait 0.1");
				// Texts.Goal takes a zero-based index, so level 8 reads goal 7.
				Assert.Contains(goal, Texts.Goal(level - 1));
				TaskPiece[] pieces = GameObject.all.Select(g => g.GetComponent<TaskPiece>()).Where(p => p != null).ToArray();
				// The pieces are counted from every TaskPiece component in the loaded scene. Each
				// tuple's count must match the number named in the goal text, for example 5 for
				// Kill 5 worms.
				Assert.Equal(count, pieces.Length);
				foreach (TaskPiece piece in pieces)
				{
					Assert.DoesNotContain("Planet " + level, PlayerPrefs.GetString("Tester_PlanetsDone"));
					// An enemy is stomped from above; a collected piece is walked into.
					bool enemy = piece.name == "Worm" || piece.name == "EvilCyrcloid";
					// An enemy is dropped from height 3 so that it is stomped, and it gets 0.5 s
					// to land. A piece to collect is touched at ground height 1 and gets 0.1 s.
					Play.Place("Tester", piece.transform.position.x, enemy ? 3 : 1);
					play.Do(enemy ? "wait 0.5" : "wait 0.1");
				}
				Assert.EndsWith(",Planet " + level, PlayerPrefs.GetString("Tester_PlanetsDone"));
				if (level == 20) Assert.StartsWith("label: 20\nlabel: 4", Play.Screen);
				// The 3.1 s wait lets each level's end finish before the next load. After level 21
				// the scene is Ending.
				play.Do("wait 3.1");
			}
			Assert.Equal("Ending", play.Do("scene"));
		}
	}

	[Fact]
	public void WormsWalkAndAJumpOnOneKillsIt()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			float start = Play.At("Worm").x;
			play.Do("wait 1");
			// The worm walks about 1 unit a second (checked to one decimal).
			Assert.Equal(start + 1, Play.At("Worm").x, 1);
			// It turns 1.5 units from where it began, at 21.5.
			play.Do("wait 2");
			// For example, with a start of 20 the worm turns at 21.5 after 1.5 s and walks back
			// for the remaining 1.5 s. That gives 21.5 - (3 - 1.5) = 20.
			Assert.Equal(21.5f - (3 - (21.5f - start)), Play.At("Worm").x, 1);
			// Walking into a standing player does not kill it.
			Play.Place("Tester", 18.5f, 1);
			play.Do("wait 1.5");
			Assert.False(Play.Get<EnemyScript>("DeadZone").dead);
			Assert.Equal(0, Stats.Score);
			// Dropping the player onto the worm from height 3 scores 20, removes the Worm object
			// and bounces the player above y 2.
			Play.Place("Tester", Play.At("Worm").x, 3);
			play.Do("wait 0.5");
			Assert.Equal(20, Stats.Score);
			Assert.DoesNotContain(GameObject.all, g => g.name == "Worm");
			Assert.True(Play.At("Tester").y > 2);
		}
	}

	[Fact]
	public void TheLaserEnemyAimsTurnsRedAndFires()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			Play.Place("Tester", 43, 1);
			play.Do("wait 0.5");
			// Within 0.5 s of the player arriving at x 43 the laser enemy spawns its aim object.
			// The kill only comes at about 1.6 s, when the gun has turned red.
			Assert.Contains(GameObject.all, g => g.name == "EnemyLaserAim(Clone)");
			Assert.False(Stats.dead);
			play.Do("wait 1.1");
			Assert.Equal(Color.red, Play.Get<Renderer>("Gun").material.color);
			Assert.True(Stats.dead);
			// One shot, one life.
			play.Do("wait 3");
			// The second label is the lives count, which drops from 3 to 2.
			Assert.StartsWith("label: 2\nlabel: 2", Play.Screen);
		}
	}

	[Fact]
	public void DeathCostsALifeUnlessTheShieldSavesOnce()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			PlayerPrefs.SetInt("Tester_unlockedShield", 1);
			Stats.Died();
			// With the shield unlocked, the first Died call does not kill.
			Assert.False(Stats.dead);
			play.Do("wait 1.6");
			Play.Place("Tester", 30, 1);
			Stats.Died();
			Assert.Equal("PlayerDead", Play.Get<Animation>("Torus").playing);
			play.Do("wait 3");
			Assert.False(Stats.dead);
			// After the shield, a death plays PlayerDead on Torus and respawns the player at the
			// spawn point 3 s later, leaving 2 lives.
			Assert.Equal(Play.At("SpawnPoint").x, Play.At("Tester").x);
			Assert.StartsWith("label: 2\nlabel: 2", Play.Screen);
			// The last life reloads the level with a new player.
			Stats.Died();
			play.Do("wait 3");
			Stats.Died();
			play.Do("wait 3");
			// Two more deaths take the lives from 2 to 1 and then to a reload of LVL_2, where the
			// HUD shows 3 lives again.
			Assert.Equal("LVL_2", play.Do("scene"));
			Assert.StartsWith("label: 2\nlabel: 3", Play.Screen);
		}
	}

	[Fact]
	public void PauseStopsTheLevelAndOffersItsMenu()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			play.Do("press Pause");
			Assert.Contains("window: Paused", Play.Screen);
			Vector3 worm = Play.At("Worm"), brick = Play.At("MBrick");
			play.Do("hold RightArrow 0.5");
			// While paused, 0.5 s of holding right moves neither the worm nor the moving brick.
			Assert.Equal(worm, Play.At("Worm"));
			Assert.Equal(brick, Play.At("MBrick"));
			Assert.False(Play.Get<KillingCircleScript>("KillingCircle").enabled);
			Assert.False(Play.Get<PlayerControl>("Tester").enabled);
			play.Do("click NEXT TRACK");
			Assert.Equal("Track 2", Play.Get<AudioSource>("JukeBox").clip.name);
			play.Do("click PREVIOUS TRACK", "click PREVIOUS TRACK");
			// From Track 2, two steps back go to Track 1 and then wrap to Track 3.
			Assert.Equal("Track 3", Play.Get<AudioSource>("JukeBox").clip.name);
			// The jump height slider, up to the bought height, counts on resume.
			PlayerPrefs.SetFloat("Tester_JumpHeight", 2);
			play.Do("slide 0 2", "click Return To Game");
			Assert.DoesNotContain("Paused", Play.Screen);
			Play.Place("Tester", 0, 1);
			play.Do("wait 0.1", "press Jump", "wait 0.7");
			// With the jump height at 2 the jump tops y 8, where the default jump in the running
			// test only had to pass 3.5.
			Assert.True(Play.At("Tester").y > 8);
			play.Do("wait 2", "press Pause", "click Suicide");
			Assert.True(Stats.dead);
			play.Do("wait 3", "press Pause", "click Return To Level Select");
			Assert.Equal("LevelSelect", play.Do("scene"));
			// Leaving for level select through the pause menu clears the static paused flag.
			Assert.False(GameManagerOptions.paused);
		}
	}

	[Fact]
	public void TheBatteryDrainsInTheDarkAndTheTriggersChangeIt()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			Play.Place("Tester", 34, 1);
			play.Do("wait 1");
			Assert.True(Play.Get<Renderer>("Constraint").enabled);
			Assert.Contains("box: 99%", Play.Screen);
			float scale = Play.Obj("Constraint").transform.localScale.x;
			play.Do("wait 1");
			// The Constraint's x scale must shrink while the battery drains.
			Assert.True(Play.Obj("Constraint").transform.localScale.x < scale);
			Play.Place("Tester", 37, 1);
			play.Do("wait 0.1");
			Assert.Contains("box: 0%", Play.Screen);
			// The energy station charges it while the player stands there.
			Play.Place("Tester", 38, 1);
			play.Do("wait 2");
			// Standing on the energy station for 2 s raises the battery from 0% to 20%.
			Assert.Contains("box: 20%", Play.Screen);
			Play.Place("Tester", 39, 1);
			play.Do("wait 1");
			// One second away from the station takes it from 20% to 18%, and standing at x 39 also
			// unlocks the laser.
			Assert.Contains("box: 18%", Play.Screen);
			Assert.Equal(1, PlayerPrefs.GetInt("Tester_unlockedLaser"));
		}
	}

	[Fact]
	public void TheHandLightStopsThePlayerAndItsLaserKillsAWorm()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			PlayerPrefs.SetInt("Tester_unlockedLaser", 1);
			// The worm's movement script is disabled so that it stays 2.5 units ahead of the
			// player.
			Play.Get<EnemyMovingScript>("Worm").enabled = false;
			float x = Play.At("Worm").x - 2.5f;
			Play.Place("Tester", x, 1);
			play.Do("wait 0.1", "press Space", "hold RightArrow 0.5");
			Assert.True(Play.Get<Light>("HandLight").enabled);
			// With the hand light on, holding right leaves the player at x (checked to one
			// decimal).
			Assert.Equal(x, Play.At("Tester").x, 1);
			// A z angle of 315 is the light tilted 45 degrees.
			Assert.Equal(315, Play.Obj("HandLight").transform.rotation.eulerAngles.z, 0);
			// Aimed 27 degrees down, at the worm.
			play.Do("hold LeftArrow 0.2", "press Jump");
			// Firing clears the laser unlock at once, so the laser is good for one shot.
			Assert.Equal(0, PlayerPrefs.GetInt("Tester_unlockedLaser"));
			play.Do("wait 0.1");
			Assert.DoesNotContain(GameObject.all, g => g.name == "Worm");
			Assert.Equal(20, Stats.Score);
			play.Do("press Space", "hold RightArrow 0.5");
			// Pressing Space again turns the light off, and 0.5 s of running then moves the player
			// 2 units.
			Assert.Equal(x + 2, Play.At("Tester").x, 1);
		}
	}

	[Fact]
	public void TurretsFireUntilTheirButtonAndSleepFarAway()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			Play.Place("Tester", 57, 1);
			HashSet<GameObject> shots = new HashSet<GameObject>();
			float top = 0, lowest = 9;
			for (int i = 0; i < 100; i++)
			{
				// 100 steps of 0.02 s sample the turret for 2 s, tracking the barrel's highest y
				// and the lowest y of any shot.
				play.Do("wait 0.02");
				top = System.Math.Max(top, Play.At("TurretBarell").y);
				foreach (GameObject shot in GameObject.all.Where(g => g.name == "Bullet(Clone)"))
				{
					shots.Add(shot);
					lowest = System.Math.Min(lowest, shot.transform.position.y);
				}
			}
			// A shot a second (at 0, 1 and 2 s), each kicking the barrel up; a shot drops onto the path and is gone.
			Assert.Equal(3, shots.Count);
			Assert.True(top > 4.1f);
			Assert.InRange(lowest, 0, 0.3f);
			// A destroyed object compares equal to null, so this checks that the first shot seen
			// is already gone.
			Assert.True(shots.First() == null);
			// A shot that meets the player is a fire death.
			Play.Place("Tester", 56.2f, 1);
			play.Do("wait 1");
			Assert.True(Stats.dead);
			play.Do("wait 3");
			// The button first: the turret is silent.
			Play.Place("Tester", 54, 1);
			play.Do("wait 1.5");
			Play.Place("Tester", 56.2f, 1);
			play.Do("wait 3");
			Assert.False(Stats.dead);
			Assert.DoesNotContain(GameObject.all, g => g.name == "Bullet(Clone)");
			// After the button is stepped on, its y scale is 0.01 (checked to three decimals) and
			// no bullets are left.
			Assert.Equal(0.01f, Play.Obj("TurretButton").transform.localScale.y, 3);
			Play.Obj("TurretBarell").transform.position = new Vector3(57, 9, 0);
			Play.Place("Tester", 80, 1);
			play.Do("wait 0.1");
			// Moved to y 9 and then left with the player 23 units away, the barrel is switched
			// off.
			Assert.False(Play.Obj("TurretBarell").activeSelf);
			Play.Place("Tester", 57, 1);
			play.Do("wait 5");
			// Five seconds after the player comes back, the barrel has settled from 9 back to its
			// rest height of 4.
			Assert.Equal(4, Play.At("TurretBarell").y, 1);
		}
	}

	[Fact]
	public void ForcingZonesPushAndTeleportsMoveThePlayer()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			Play.Place("Tester", 23, 1);
			play.Do("hold RightArrow 0.06");
			// A single 0.06 s step of running into the zone at x 23 must already lift the player
			// off the ground.
			Assert.True(Play.At("Tester").y > 1.01f);
			Play.Place("Tester", 27, 1);
			play.Do("wait 3.6");
			// After the teleport the player sits exactly at (31, 1, -0.25), and reaching it
			// switches the Bridge on.
			Assert.Equal(new Vector3(31, 1, -0.25f), Play.At("Tester"));
			Assert.True(Play.Obj("Bridge").activeSelf);
		}
	}

	[Fact]
	public void MovingThingsCarryKillAndStopOnPause()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			Play.Place("Tester", 60, 4);
			play.Do("wait 0.5");
			// Standing on the moving brick makes the player a child of PlatformParenter, so it
			// rides along at a fixed offset (checked to three decimals).
			Assert.Same(Play.Obj("PlatformParenter").transform, Player.transform.parent);
			float carried = Play.At("Tester").x - Play.At("MBrick").x;
			play.Do("wait 1");
			Assert.Equal(carried, Play.At("Tester").x - Play.At("MBrick").x, 3);
			Assert.True(Play.At("MBrick").x > 62);
			Quaternion turned = Play.Obj("KillingCircle").transform.rotation;
			play.Do("press Pause", "wait 1");
			// The circle's z angle must not change during a paused second.
			Assert.Equal(turned.eulerAngles.z, Play.Obj("KillingCircle").transform.rotation.eulerAngles.z, 0);
			play.Do("press Pause");
			// A default jump, well timed, clears the circle; touching it kills.
			Play.Place("Tester", 69.8f, 1);
			play.Do("wait 0.1", "press Jump", "hold RightArrow 1.2");
			// A jump from 69.8 with 1.2 s of running lands past x 74, over the circle, without
			// dying.
			Assert.True(Play.At("Tester").x > 74);
			Assert.False(Stats.dead);
			Play.Place("Tester", 72, 1);
			play.Do("wait 0.1");
			Assert.True(Stats.dead);
		}
	}

	[Fact]
	public void TheDestructingTriggerDropsTheBricksOnce()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			Play.Place("Tester", 78, 1);
			play.Do("wait 1");
			Assert.All(GameObject.FindGameObjectsWithTag("Bricks"), b => Assert.Equal(0.5f, b.transform.position.y, 1));
			// After the trigger every Bricks-tagged object rests at y 0.5, and the trigger object
			// itself is removed.
			Assert.DoesNotContain(GameObject.all, g => g.name == "DestructingTrigger");
		}
	}

	[Fact]
	public void ObjectsSwitchOnNearThePlayerAndOffFarAway()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			Assert.False(Play.Obj("Lamp").activeSelf);
			// Seen 86 units away at the start, the lamp is checked again after 4 s.
			Play.Place("Tester", 80, 1);
			play.Do("wait 3.8");
			Assert.False(Play.Obj("Lamp").activeSelf);
			play.Do("wait 0.3");
			// The lamp starts off. At 3.8 s it is still off, and it is on by 4.1 s, after the
			// check that comes 4 s after the start.
			Assert.True(Play.Obj("Lamp").activeSelf);
			Play.Place("Tester", 10, 1);
			play.Do("wait 0.1");
			Assert.False(Play.Obj("Lamp").activeSelf);
			Play.Place("Tester", 80, 1);
			play.Do("wait 3.8");
			// Back near the lamp after it was switched off, it is again still off 3.8 s later.
			Assert.False(Play.Obj("Lamp").activeSelf);
		}
	}

	[Fact]
	public void AHelpDieTriggerBecomesASolidBlock()
	{
		using (Play play = new Play())
		{
			play.ToLevel(2);
			Play.Place("Tester", 89, 1);
			play.Do("hold RightArrow 0.5");
			Assert.False(Play.Get<Collider>("HelpDie").isTrigger);
			Assert.True(Play.Get<Renderer>("HelpDie").enabled);
			Assert.Equal(Vector3.one, Play.Obj("HelpDie").transform.localScale);
			play.Do("hold LeftArrow 1");
			// At the roughly 4 units a second seen in the running test, the player reaches about
			// 91. A second of running left would take it to about 87, so staying past 90.5 shows
			// that the new block stops it.
			Assert.True(Play.At("Tester").x > 90.5f);
		}
	}
}

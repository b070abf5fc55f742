/*
 * Exercises the tutorial scene, its pause menu across a death, and the ending's high-score table.
 * Tests move the player by teleporting it with Play.Place or holding keys, then read score, prefs,
 * tags and GUI text. FinishTheLastLevel reaches the ending without flying the map: ToLevel loads
 * level 21 directly, the score is set, and the way out is opened as a win.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void TheTutorialShowsHelpsAndItsExitLeadsToTheMenu()
	{
		using (Play play = new Play())
		{
			// The Tester profile is created first so the tutorial has a current player. The first
			// help appears after 0.7 s of RightArrow and is gone 0.5 s later.
			play.Do("type 0 Tester", "click Start Game", "press Escape", "click Level tutorial", "hold RightArrow 0.7");
			Assert.Contains("label: " + Texts.Helps(0), Play.Screen);
			play.Do("hold RightArrow 0.5");
			Assert.DoesNotContain(Texts.Helps(0), Play.Screen);
			// Pieces are picked up for nothing.
			Play.Place("Tester", 29, 1);
			play.Do("wait 0.1");
			Assert.DoesNotContain(GameObject.all, g => g.name == "Part");
			Assert.Equal(0, Play.Get<StatsScript>("Tester").Score);
			Assert.Equal("", PlayerPrefs.GetString("Tester_PlanetsDone"));
			Play.Place("Tester", 61, 1);
			play.Do("hold RightArrow 0.2");
			Assert.Equal("Menu", play.Do("scene"));
			// Leaving the tutorial also removes every Player-tagged object.
			Assert.Empty(GameObject.FindGameObjectsWithTag("Player"));
		}
	}

	[Fact]
	public void TheTutorialsPauseMenuHasNoLevelSelectAndOpensOnceAfterADeath()
	{
		using (Play play = new Play())
		{
			play.Do("click Level tutorial", "press Pause");
			// The expected list has no level-select entry between the track buttons and Return To
			// Main Menu.
			Assert.Contains("window: Paused\nbutton: PREVIOUS TRACK\nbutton: NEXT TRACK\nbutton: Return To Main Menu\nbutton: Suicide\nbutton: Return To Game", Play.Screen);
			Vector3 worm = Play.At("Worm");
			play.Do("click NEXT TRACK", "wait 1");
			Assert.Equal("Track 2", Play.Get<AudioSource>("JukeBox").clip.name);
			// The worm has not moved after 1 s of waiting, because the game is still paused.
			Assert.Equal(worm, Play.At("Worm"));
			// After a death and respawn, the pause key opens the one pause menu.
			play.Do("click Suicide", "wait 3.2", "press Pause");
			Assert.True(GameManagerOptions.paused);
			Assert.Contains("window: Paused", Play.Screen);
			play.Do("click Return To Main Menu");
			Assert.Equal("Menu", play.Do("scene"));
			// Returning to the menu clears the static paused flag.
			Assert.False(GameManagerOptions.paused);
		}
	}

	static void FinishTheLastLevel(Play play, int score)
	{
		play.ToLevel(21);
		Play.Get<StatsScript>("Tester").Score = score;
		Play.Get<LevelInfoContainerScript>("_LevelInfoContainer SP").TryToOpenWayOut(true);
		play.Do("wait 3.1");
	}

	[Fact]
	public void TheEndingPlacesTheScoreInTheTable()
	{
		using (Play play = new Play())
		{
			// Seeds a full table of five entries, from Best0 with 1000 down to Best4 with 600.
			for (int i = 0; i < 5; i++)
			{
				PlayerPrefs.SetString("HighScore_Name" + i, "Best" + i);
				PlayerPrefs.SetFloat("HighScore_Score" + i, 1000 - 100 * i);
			}
			FinishTheLastLevel(play, 650);
			Assert.Equal("Ending", play.Do("scene"));
			Assert.Contains("label: 650", Play.Screen);
			Assert.Empty(GameObject.FindGameObjectsWithTag("Player"));
			// 650 beats only 600, so Winner takes the fifth slot and Best4 drops out.
			play.Do("type 0 Winner", "click Save");
			Assert.Contains("box: Best0 Best1 Best2 Best3 Winner \nbox: 1000 900 800 700 650 ", Play.Screen);
			play.Do("click OK");
			Assert.Equal("Menu", play.Do("scene"));
			// A score not above any entry is not placed; the table is kept.
			FinishTheLastLevel(play, 100);
			play.Do("click Save");
			Assert.Contains("box: Best0 Best1 Best2 Best3 Winner \nbox: 1000 900 800 700 650 ", Play.Screen);
		}
	}
}

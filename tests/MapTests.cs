/*
 * Drives the star map scene through Play. Each test builds a fresh profile with ToMap, sends
 * mouse, touch, click and wait commands through Do, and checks object state, PlayerPrefs keys and
 * the GUI text in Play.Screen. Click positions come from MouseOn, which projects an object through
 * the main camera, so each click follows the camera's current zoom. When a Play is disposed, the
 * test fails if any script threw.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests
{
	/// <summary>
	/// Obj uses First, so a name that matches no object throws instead of returning null.
	/// </summary>
	static Color ColorOf(string planet) { return Play.Get<Renderer>(planet).material.color; }

	[Fact]
	public void TheMapShowsWhatTheRadarReaches()
	{
		using (Play play = new Play())
		{
			// The done list starts with a comma, in the same shape as the Names key that MenuTests
			// reads back as ",Alice".
			play.ToMap("Tester", ",Oria,Tessar");
			// Radar range 15: the camera shows 10 units, planets beyond 10 are hidden.
			Assert.Equal(10, Play.Get<Camera>("Main Camera").orthographicSize, 1);
			Assert.True(Play.Obj("Vel Maren").activeInHierarchy);
			Assert.False(Play.Obj("Ossum").activeInHierarchy);
			// Pxipb Livytrap is a new profile's current planet (see MenuTests) and is expected
			// grey, while the two done planets are green and blue.
			Assert.Equal(Color.gray, ColorOf("Pxipb Livytrap"));
			Assert.Equal(Color.green, ColorOf("Oria"));
			Assert.Equal(Color.blue, ColorOf("Tessar"));
			// The radar flashes the planets it sweeps red.
			bool flashed = false;
			// Polls at most 400 times 0.02 s, about 8 s, and stops at the first check where Oria's
			// red channel passes 0.9. Color.green has red 0, so only a flash can pass.
			for (int i = 0; i < 400 && !flashed; i++)
			{
				play.Do("wait 0.02");
				flashed = ColorOf("Oria").r > 0.9f;
			}
			Assert.True(flashed);
		}
	}

	[Fact]
	public void TheInfoButtonWidensTheViewWhileHeld()
	{
		using (Play play = new Play())
		{
			play.ToMap();
			// Pointing at screen point 1200,650 for 2 s triggers the info button; moving to 10,10
			// in the same way lets it go.
			play.Do("mouse 1200 650", "wait 2");
			Assert.Contains("texture: infoTouched", Play.Screen);
			// The view opens past the 10 units of the first test, so Ossum shows, and its first
			// child carries the name label.
			Assert.True(Play.Get<Camera>("Main Camera").orthographicSize > 11);
			Assert.True(Play.Obj("Ossum").activeInHierarchy);
			Assert.Equal("Ossum", Play.Obj("Ossum").transform.GetChild(0).GetComponent<TextMesh>().text);
			play.Do("mouse 10 10", "wait 2");
			Assert.Contains("texture: infoNormal", Play.Screen);
			Assert.False(Play.Obj("Ossum").activeInHierarchy);
		}
	}

	[Fact]
	public void ClickingAPlanetShowsItsStoryOrWhyNot()
	{
		using (Play play = new Play())
		{
			play.ToMap();
			// Vel Maren is on screen but out of reach, so the click gives a label and the Error
			// clip on PlayerMiniature. The label is gone after 2.1 s.
			play.Do("mouse " + Play.MouseOn("Vel Maren") + " down");
			Assert.Contains("label: Its To Far!", Play.Screen);
			Assert.Equal("Error", Play.Get<AudioSource>("PlayerMiniature").lastOneShot.name);
			play.Do("mouse 10 10", "wait 2.1");
			Assert.DoesNotContain("Its To Far!", Play.Screen);

			play.Do("mouse " + Play.MouseOn("Kyra") + " down");
			Assert.Contains("label: First episode has its end here.", Play.Screen);
			play.Do("click OK");
			Assert.DoesNotContain("First episode", Play.Screen);

			play.Do("mouse " + Play.MouseOn("Oria") + " down");
			// Screen lines are separated by newlines, so the expected story has its newlines
			// turned into spaces.
			Assert.Contains("label: Oria\nlabel: 2\nlabel: Objective\nlabel: " + Texts.Goal(1) + "\nlabel: Story\nlabel: " + Texts.Story(2).Replace("\n", " "), Play.Screen);
			play.Do("click Back");
			Assert.DoesNotContain("label: Oria", Play.Screen);
		}
	}

	[Fact]
	public void APlanetGrowsUnderTheMouse()
	{
		using (Play play = new Play())
		{
			play.ToMap();
			// After 1.1 s under the pointer, Oria's scale is 1.25. Moving the pointer to 640,700
			// takes it back to 1.
			play.Do("mouse " + Play.MouseOn("Oria"), "wait 1.1");
			Assert.Equal(1.25f, Play.Obj("Oria").transform.localScale.x, 2);
			play.Do("mouse 640 700", "wait 1.1");
			Assert.Equal(1, Play.Obj("Oria").transform.localScale.x, 2);
		}
	}

	[Fact]
	public void PlayFliesThereAndLoadsTheLevelOneAfterAnotherToTheEnding()
	{
		using (Play play = new Play())
		{
			play.ToMap();
			// Each level's planet is within reach of the one before, with the starting radar range.
			for (int n = 1; n <= 21; n++)
			{
				// Scans every object for the planet with level index n; First throws if no planet
				// has that index.
				string planet = GameObject.all.Select(g => g.GetComponent<PlanetScript>()).First(p => p != null && p.levelIndex == n).planetName;
				Vector3 from = Play.At("PlayerMiniature"), to = Play.At(planet);
				// One second after Play, the miniature is within 0.3 of the midpoint between start
				// and planet, and the level is loaded one second later.
				play.Do("mouse " + Play.MouseOn(planet) + " down", "click Play", "wait 1");
				Assert.InRange(Vector3.Distance((from + to) / 2, Play.At("PlayerMiniature")), 0, 0.3f);
				Assert.Equal(planet, PlayerPrefs.GetString("Tester_CurrentPlanet"));
				play.Do("wait 1");
				Assert.Equal("LVL_" + n, play.Do("scene"));
				Assert.Equal(planet, Play.Get<LevelInfoContainerScript>("_LevelInfoContainer SP").planetName);
				// The level is won; the map settles (its planets hide at 0.5 s) before the next click.
				Play.Get<LevelInfoContainerScript>("_LevelInfoContainer SP").TryToOpenWayOut(true);
				play.Do("wait 4");
			}
			Assert.Equal("Ending", play.Do("scene"));
		}
	}

	[Fact]
	public void DonePlanetsOfferFlyThereAndTheStore()
	{
		using (Play play = new Play())
		{
			play.ToMap("Tester", ",Pxipb Livytrap,Oria,Tessar");
			// Oria is already done, so its panel offers Fly there instead of Play.
			play.Do("mouse " + Play.MouseOn("Oria") + " down", "click Fly there");
			// A second command during the flight is refused.
			play.Do("mouse " + Play.MouseOn("Pxipb Livytrap") + " down", "click Fly there");
			Assert.Contains("label: Your command didn't stop yet", Play.Screen);
			play.Do("wait 2");
			// After 2 s the miniature has arrived: x matches 5 when both values are rounded to one
			// decimal. The scene is still the map, because flying alone loads no level.
			Assert.Equal(5, Play.At("PlayerMiniature").x, 1);
			Assert.Equal("LevelSelect", play.Do("scene"));
			Assert.Equal("Oria", PlayerPrefs.GetString("Tester_CurrentPlanet"));
			play.Do("mouse " + Play.MouseOn("Tessar") + " down", "click Store");
			Assert.Equal("Shop", play.Do("scene"));
		}
	}

	[Fact]
	public void AMapPortFliesTheShipToItsTwin()
	{
		using (Play play = new Play())
		{
			play.ToMap();
			// Resting the pointer on the west port for 3.6 s moves the ship to x 30.
			play.Do("mouse " + Play.MouseOn("MapPortWest"), "wait 3.6");
			Assert.Equal(30, Play.At("PlayerMiniature").x, 1);
			// The twin port takes the ship back.
			play.Do("mouse " + Play.MouseOn("MapPortEast"), "mouse 640 700", "wait 3.6");
			Assert.Equal(new Vector3(-4, -4, 0), Play.At("PlayerMiniature"));
		}
	}

	[Fact]
	public void EscapeReturnsToTheMenu()
	{
		using (Play play = new Play())
		{
			play.ToMap();
			play.Do("press Escape");
			Assert.Equal("Menu", play.Do("scene"));
		}
	}

	[Fact]
	public void OnAndroidATouchOpensThePlanet()
	{
		// Play(true) starts the host as Android. A single touch opens a panel, with no separate
		// press.
		using (Play play = new Play(true))
		{
			play.ToMap();
			play.Do("touch " + Play.MouseOn("Oria"));
			Assert.Contains("label: Oria", Play.Screen);
			play.Do("click Back", "touch " + Play.MouseOn("Kyra"));
			Assert.Contains("label: First episode has its end here.", Play.Screen);
			Assert.DoesNotContain("Objective", Play.Screen);
			// The same info-button point as in the mouse test, reached here by touch, also opens
			// the wider view.
			play.Do("click OK", "touch 1200 650 2");
			Assert.True(Play.Obj("Ossum").activeInHierarchy);
		}
	}
}

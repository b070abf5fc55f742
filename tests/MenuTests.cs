/*
 * Covers the main menu: creating, keeping and removing profiles through PlayerPrefs keys, the
 * options screen, online saving to a PostgreSQL table, and the remaining buttons and decorations.
 * Each test starts a Play with its own prefs file, types into numbered fields, clicks buttons by
 * label, then reads PlayerPrefs, component state or Play.Screen. Query runs single SQL statements
 * against the same database the game's DatabaseSaving points at by default.
 */
using Npgsql;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartGameRegistersANewProfileAndLoadsTheMap()
	{
		using (Play play = new Play())
		{
			// A new name sets CurrentPlayer, appends ",Alice" to Names, sets UnknownPlayer to 1
			// and starts at Pxipb Livytrap.
			play.Do("type 0 Alice", "click Start Game");
			Assert.Equal("LevelSelect", play.Do("scene"));
			Assert.Equal("Alice", PlayerPrefs.GetString("CurrentPlayer"));
			Assert.Equal(",Alice", PlayerPrefs.GetString("Names"));
			Assert.Equal(1, PlayerPrefs.GetInt("UnknownPlayer"));
			Assert.Equal("Pxipb Livytrap", PlayerPrefs.GetString("Alice_CurrentPlanet"));
		}
	}

	[Fact]
	public void AKnownNameKeepsItsProfile()
	{
		using (Play play = new Play())
		{
			play.Do("type 0 Alice", "click Start Game", "press Escape");
			PlayerPrefs.SetFloat("Alice_Score", 120);
			// Deleting the key first shows that a known name does not set UnknownPlayer again.
			// Names stays ",Alice" and the score survives.
			PlayerPrefs.DeleteKey("UnknownPlayer");
			play.Do("type 0 Alice", "click Start Game");
			Assert.Equal(",Alice", PlayerPrefs.GetString("Names"));
			Assert.Equal(120, PlayerPrefs.GetFloat("Alice_Score"));
			Assert.False(PlayerPrefs.HasKey("UnknownPlayer"));
		}
	}

	[Fact]
	public void ChangePlayerListsPicksAndRemovesProfiles()
	{
		using (Play play = new Play())
		{
			foreach (string name in new[] { "Al", "Alice", "Bob" }) play.Do("type 0 " + name, "click Start Game", "press Escape");
			play.Do("click Change Player");
			// Each name is followed by its own remove button. Repeated labels get " #2", " #3" and
			// so on, which is how later clicks pick a particular "-".
			Assert.Contains("button: Al\nbutton: -\nbutton: Alice\nbutton: - #2\nbutton: Bob\nbutton: - #3", Play.Screen);
			play.Do("click Al");
			Assert.Contains("field 0: Al\n", Play.Screen);
			// The first "-" removes "Al" with all its keys, and leaves "Alice" alone.
			PlayerPrefs.SetString("Al_PlanetsDone", ",Oria");
			PlayerPrefs.SetInt("Al_Oria_tankCollected", 1);
			play.Do("click Change Player", "click -");
			// The trailing newline keeps "Alice" from matching "Al". Bob was started last, so he
			// stays current.
			Assert.DoesNotContain("button: Al\n", Play.Screen);
			Assert.Contains("button: Alice", Play.Screen);
			Assert.False(PlayerPrefs.HasKey("Al_Score"));
			Assert.False(PlayerPrefs.HasKey("Al_Oria_tankCollected"));
			Assert.True(PlayerPrefs.HasKey("Alice_Score"));
			Assert.Equal("Bob", PlayerPrefs.GetString("CurrentPlayer"));
			// A later "-" removes its own profile, and the current one is cleared with it.
			play.Do("click - #2");
			Assert.Contains("button: Alice\nbutton: -\nbutton: Back", Play.Screen);
			Assert.False(PlayerPrefs.HasKey("Bob_Score"));
			Assert.Equal("", PlayerPrefs.GetString("CurrentPlayer"));
		}
	}

	[Fact]
	public void OptionsSwitchLanguageVolumeAndQuality()
	{
		using (Play play = new Play())
		{
			// Sliding slider 0 to 5 ends at 1, the top of its range.
			play.Do("click Options", "click CZ", "slide 0 5");
			// The slider keeps within its range; the music follows it at once; the volume is saved on Back.
			Assert.Equal(1f, Play.Get<AudioSource>("JukeBox").volume);
			play.Do("slide 0 0.4");
			Assert.Equal(0.4f, Play.Get<AudioSource>("JukeBox").volume);
			Assert.False(PlayerPrefs.HasKey("Volume"));
			// Slider 1 at 1 leads to GameOptions.lower being true after Back.
			play.Do("slide 1 1", "click Back");
			Assert.Contains("button: Hrát", Play.Screen);
			Assert.Equal("CZ", PlayerPrefs.GetString("Language"));
			Assert.Equal(0.4f, PlayerPrefs.GetFloat("Volume"));
			Assert.True(GameOptions.lower);
			// The Czech labels are used to get back to English.
			play.Do("click Nastavení", "click EN", "click Zpět");
			Assert.Contains("button: Start Game", Play.Screen);
			// At the next start the music plays at the saved volume, and the grid shows the saved language.
			play.Restart();
			Assert.Equal(0.4f, Play.Get<AudioSource>("JukeBox").volume);
			play.Do("click Options", "click Back");
			Assert.Equal("EN", PlayerPrefs.GetString("Language"));
		}
	}

	/// <summary>
	/// Each call opens its own connection and returns the first column of the first row, or null if
	/// there are no rows.
	/// </summary>
	static object Query(string sql)
	{
		using (NpgsqlConnection c = new NpgsqlConnection(new DatabaseSaving().connectionString))
		{
			c.Open();
			return new NpgsqlCommand(sql, c).ExecuteScalar();
		}
	}

	[Fact]
	public void OnlineSaveStoresTheProfileOnce()
	{
		// The save creates its table when it is missing.
		Query("DROP TABLE IF EXISTS saves");
		using (Play play = new Play())
		{
			play.Do("type 0 Alice", "click Start Game", "press Escape");
			PlayerPrefs.SetFloat("Alice_Score", 120.5f);
			// "short" has 5 characters and fails the 6-character minimum, while the 7-character
			// password passes.
			play.Do("click Save progress for 2nd episode", "type 0 short", "type 1 secret1", "click Save");
			Assert.Contains("label: Password and name must have at least 6 characters", Play.Screen);
			play.Do("type 0 Savedname", "click Save");
			Assert.Contains("label: Saved for later use!", Play.Screen);
			Assert.DoesNotContain("at least 6", Play.Screen);
			// Saving the same name a second time is refused.
			play.Do("wait 3", "click Save");
			Assert.Contains("label: This name is already in use", Play.Screen);
			play.Do("wait 3", "click Show last used name");
			Assert.Contains("label: Savedname", Play.Screen);
		}
		// The score is stored as every writer keeps it, a float.
		Assert.Equal(120.5f, Query("SELECT score FROM saves WHERE name = 'Savedname'"));
	}

	[Fact]
	public void OnlineSaveWithoutAServerSaysSo()
	{
		using (Play play = new Play())
		{
			// Npgsql's Timeout is the connect timeout in seconds, which bounds how long the
			// failing attempt can take.
			Play.Get<DatabaseSaving>("MainMenu").connectionString = "Host=localhost;Port=1;Username=postgres;Timeout=2";
			play.Do("click Save progress for 2nd episode", "type 0 Somename", "type 1 secret12", "click Save");
			Assert.Contains("label: Cannot find server, please check your internet connection", Play.Screen);
		}
	}

	[Fact]
	public void TutorialButtonLoadsTheLearningLevel()
	{
		using (Play play = new Play())
		{
			play.Do("click Level tutorial");
			Assert.Equal("LearningLevel", play.Do("scene"));
		}
	}

	[Fact]
	public void ExitGameQuits()
	{
		using (Play play = new Play())
		{
			play.Do("click Exit Game");
			// The host records the quit request in its Quit flag instead of ending the process.
			Assert.True(play.Host.Quit);
		}
	}

	[Fact]
	public void MenuDecorationsRun()
	{
		using (Play play = new Play())
		{
			Assert.Equal(0.3f, Play.Get<Animation>("Texts")["TextsAnim"].speed);
			Assert.Equal(GameOptions.volume, Play.Get<AudioSource>("Texts").volume);
			play.Do("wait 7.9");
			// After 7.9 s the menu ship's height is within 33.5 to 33.8. After 2.2 s more its z
			// rotation is 180, matching to one decimal.
			Assert.InRange(Play.At("MenuShip").y, 33.5f, 33.8f);
			play.Do("wait 2.2");
			Assert.Equal(180, Play.Obj("MenuShip").transform.rotation.eulerAngles.z, 1);
		}
	}
}

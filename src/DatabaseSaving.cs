/*
 * Saves a player's profile as one row of a PostgreSQL table, creating the table first if it is not
 * there, and reports the outcome through flags on the calling menu script. SaveData opens a
 * connection, inserts the row with bound parameters, and sets caller.exists from the rows
 * inserted; a database exception sets caller.connectionError instead.
 */
using Npgsql;
using UnityEngine;

/// <summary>
/// The online save: stores the player's profile in PostgreSQL under a name and password, for the
/// next episode. Reports back to the menu whether the name was taken or the server could not be
/// reached.
/// </summary>
public class DatabaseSaving : MonoBehaviour {
	/// <summary>
	/// Timeout=5 limits how many seconds Open waits for the server.
	/// </summary>
	public string connectionString = "Host=localhost;Username=postgres;Password=postgres;Database=postgres;Timeout=5";

	public void SaveData (string name, string pass, string player, float jumpHeight, float speed, float batteryLife,
		int backUpBattery, int laser, int shield, string color, float score, MainMenuScript caller) {
		// Set before any database work, so the caller sees it even when connecting fails.
		caller.savingIfAccepted = true;
		try {
			using (NpgsqlConnection connection = new NpgsqlConnection(connectionString)) {
				connection.Open();
				new NpgsqlCommand("CREATE TABLE IF NOT EXISTS saves (name text PRIMARY KEY, password text NOT NULL, player text, " +
					"jump_height real, speed real, battery_life real, backup_battery integer, laser integer, shield integer, " +
					"color text, score real)", connection).ExecuteNonQuery();
				NpgsqlCommand insert = new NpgsqlCommand("INSERT INTO saves VALUES (@name, @pass, @player, @jumpHeight, @speed, " +
					"@batteryLife, @backUpBattery, @laser, @shield, @color, @score) ON CONFLICT (name) DO NOTHING", connection);
				insert.Parameters.AddWithValue("name", name);
				insert.Parameters.AddWithValue("pass", pass);
				insert.Parameters.AddWithValue("player", player);
				insert.Parameters.AddWithValue("jumpHeight", jumpHeight);
				insert.Parameters.AddWithValue("speed", speed);
				insert.Parameters.AddWithValue("batteryLife", batteryLife);
				insert.Parameters.AddWithValue("backUpBattery", backUpBattery);
				insert.Parameters.AddWithValue("laser", laser);
				insert.Parameters.AddWithValue("shield", shield);
				insert.Parameters.AddWithValue("color", color);
				insert.Parameters.AddWithValue("score", score);
				// ON CONFLICT DO NOTHING makes a taken name insert zero rows, so exists becomes
				// true; a new name inserts one row, so it becomes false.
				caller.exists = insert.ExecuteNonQuery() == 0;
			}
		}
		catch (NpgsqlException e) {
			Debug.Log(e.Message);
			caller.connectionError = true;
		}
	}
}

// Stand-in for the Unity engine: PlayerPrefs, typed keys kept in a plain text file.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string path;
		// Each key keeps its type: 'i' int, 'f' float, 's' string.
		static Dictionary<string, KeyValuePair<char, string>> keys = new Dictionary<string, KeyValuePair<char, string>>();

		// Points the prefs at a file, and reads what it holds.
		public static void Open(string file)
		{
			path = file;
			keys.Clear();
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] p = line.Split('\t');
				if (p.Length == 3) keys[p[1]] = new KeyValuePair<char, string>(p[0][0], p[2]);
			}
		}

		// The file is written when a key changes.
		static void Set(string key, char type, string value)
		{
			KeyValuePair<char, string> v = new KeyValuePair<char, string>(type, value), old;
			if (keys.TryGetValue(key, out old) && old.Equals(v)) return;
			keys[key] = v;
			Save();
		}

		static string Get(string key, char type)
		{
			KeyValuePair<char, string> v;
			return keys.TryGetValue(key, out v) && v.Key == type ? v.Value : null;
		}

		static void Save()
		{
			if (path != null) File.WriteAllLines(path, keys.Select(k => k.Value.Key + "\t" + k.Key + "\t" + k.Value.Value));
		}

		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, 's', value.Replace("\t", " ").Replace("\n", " ")); }

		public static int GetInt(string key, int defaultValue = 0) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key, float defaultValue = 0) { string v = Get(key, 'f'); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, 's') ?? defaultValue; }

		public static bool HasKey(string key) { return keys.ContainsKey(key); }
		public static void DeleteKey(string key) { if (keys.Remove(key)) Save(); }
	}
}

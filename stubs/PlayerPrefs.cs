// Stand-in for Unity's PlayerPrefs: Save() writes a file beside the program, read at next start.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly string path = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, string> values = File.Exists(path)
			? File.ReadAllLines(path).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out string v) ? int.Parse(v) : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.GetValueOrDefault(key, defaultValue); }

		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static void SetFloat(string key, float value) { values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void SetString(string key, string value) { values[key] = value; }

		public static void DeleteAll() { values.Clear(); }

		/// <summary>
		/// Unlike Unity, which also writes the prefs when the application quits, this stub writes
		/// the file only when Save is called.
		/// </summary>
		public static void Save() { File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value)); }
	}
}

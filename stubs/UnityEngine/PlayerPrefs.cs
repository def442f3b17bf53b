// Stands in for Unity's engine (PlayerPrefs, kept in memory) so the scripts here can run without Unity; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> keys = new Dictionary<string, object>();

		public static bool HasKey(string key) { return keys.ContainsKey(key); }
		public static void DeleteKey(string key) { keys.Remove(key); }
		public static void DeleteAll() { keys.Clear(); }
		/// <summary>
		/// Save does nothing here and values live only in memory, so nothing outlasts the process;
		/// Unity writes the preferences to disk.
		/// </summary>
		public static void Save() { }
		public static void SetInt(string key, int value) { keys[key] = value; }
		public static void SetFloat(string key, float value) { keys[key] = value; }
		public static void SetString(string key, string value) { keys[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return keys.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return keys.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return keys.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
	}
}

// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Kept in memory while the process runs.
	/// </summary>
	public class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) {
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static string GetString(string key) {
			object value;
			return values.TryGetValue(key, out value) ? value as string : null;
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}
	}
}

// Stand-in for UnityEngine.PlayerPrefs, kept in memory.
namespace UnityEngine;

public static class PlayerPrefs
{
	internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

	public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) ? (int)v : defaultValue;

	public static void SetInt(string key, int value) => values[key] = value;

	public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) ? (string)v : defaultValue;

	public static void SetString(string key, string value) => values[key] = value;
}

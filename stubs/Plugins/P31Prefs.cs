// Stand-in for Prime31's P31Prefs: hands on to PlayerPrefs, so both read one store.
using UnityEngine;

namespace Prime31
{
	public static class P31Prefs
	{
		public static int getInt(string key) { return PlayerPrefs.GetInt(key); }
		public static void setInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
		public static float getFloat(string key) { return PlayerPrefs.GetFloat(key); }
		public static void setFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }
		public static void removeAll() { PlayerPrefs.DeleteAll(); }
	}
}

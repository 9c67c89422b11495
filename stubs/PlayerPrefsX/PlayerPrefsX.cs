// Working replacement for the array-prefs helper PlayerPrefsX: arrays kept as one PlayerPrefs
// string each, elements split by '|'. A missing key reads as an empty array; strings are kept
// escaped, so any name comes back unchanged.
using System;
using System.Globalization;
using UnityEngine;

public static class PlayerPrefsX
{
	static CultureInfo inv = CultureInfo.InvariantCulture;

	static void Set<T>(string key, T[] values, Func<T, string> write)
	{
		PlayerPrefs.SetString(key, string.Join("|", Array.ConvertAll(values, v => write(v))));
	}

	static T[] Get<T>(string key, Func<string, T> read)
	{
		string s = PlayerPrefs.GetString(key);
		return s.Length == 0 ? new T[0] : Array.ConvertAll(s.Split('|'), p => read(p));
	}

	static string F(float v) { return v.ToString("R", inv); }

	static float[] Floats(string s) { return Array.ConvertAll(s.Split(','), p => float.Parse(p, inv)); }

	public static void SetIntArray(string key, int[] values) { Set(key, values, v => v.ToString(inv)); }
	public static int[] GetIntArray(string key) { return Get(key, p => int.Parse(p, inv)); }

	public static void SetBoolArray(string key, bool[] values) { Set(key, values, v => v ? "1" : "0"); }
	public static bool[] GetBoolArray(string key) { return Get(key, p => p == "1"); }

	public static void SetStringArray(string key, string[] values) { Set(key, values, v => Uri.EscapeDataString(v)); }
	public static string[] GetStringArray(string key) { return Get(key, p => Uri.UnescapeDataString(p)); }

	public static void SetVector3Array(string key, Vector3[] values) { Set(key, values, v => F(v.x) + "," + F(v.y) + "," + F(v.z)); }

	public static Vector3[] GetVector3Array(string key)
	{
		return Get(key, p => { float[] f = Floats(p); return new Vector3(f[0], f[1], f[2]); });
	}

	public static void SetQuaternionArray(string key, Quaternion[] values) { Set(key, values, v => F(v.x) + "," + F(v.y) + "," + F(v.z) + "," + F(v.w)); }

	public static Quaternion[] GetQuaternionArray(string key)
	{
		return Get(key, p => { float[] f = Floats(p); return new Quaternion(f[0], f[1], f[2], f[3]); });
	}
}

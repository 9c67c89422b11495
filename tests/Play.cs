// Starts a fresh scene through the example's own code, on a prefs file of its own, and drives it with
// the example's commands, keeping what the game prints.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	static StringWriter output;
	public static string Prefs;

	public static void Start(string prefs = null)
	{
		Prefs = Path.Combine(Path.GetTempPath(), "coinpusher-" + Guid.NewGuid() + ".txt");
		if (prefs != null) File.WriteAllText(Prefs, prefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS", Prefs);
		output = new StringWriter();
		Console.SetOut(output);
		UnityEngine.Random.InitState(1);
		Host.Start();
	}

	// Runs the commands and returns what they printed.
	public static string Do(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string c in commands) Host.Run(c);
		return output.ToString().Substring(from);
	}

	public static string Output { get { return output.ToString(); } }

	public static T Get<T>(string path) { return Host.Find(path).GetComponent<T>(); }

	public static Playerdata Player { get { return Get<Playerdata>("System"); } }

	public static string Label(string path) { return Get<UILabel>(path).text; }

	// A new game's save, with some keys ("key=value") changed.
	public static string Save(params string[] keys)
	{
		Start();
		Do("wait 1", "quit");
		return Edit(File.ReadAllText(Prefs), keys);
	}

	public static string Edit(string prefs, params string[] keys)
	{
		foreach (string k in keys) prefs = Regex.Replace(prefs, "(?m)^" + k.Substring(0, k.IndexOf('=') + 1) + ".*$", k);
		return prefs;
	}
}

// The start's host: does the engine's part for the game. It builds the scene, runs the player loop,
// turns typed commands into input, physics and lifecycle events, and prints what a player would see.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Stands in for the engine between typed commands and the game: Run parses one command, the input
/// commands (tap, click, key, hit) end by stepping one frame through Frame, and Show, Inspect and
/// Text turn objects into printed lines.
/// </summary>
public static class Host
{
	public const string Help = "commands: wait S | tap X Z | click PATH | key NAME | hit PATH RECEIVER | move PATH X Y Z | show [PATH] | inspect PATH | pause | quit";

	public static void Start()
	{
		PlayerLoop.NewScene();
		Scene.Build();
	}

	/// <summary>
	/// Parsing uses the invariant culture, so "0.5" reads as one half whatever the machine's
	/// locale; text that is not a number throws out of Run.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Frame()
	{
		PlayerLoop.Frame();
		// Sounds played during the frame are printed and then cleared, so each frame reports only
		// its own.
		foreach (AudioSource a in AudioSource.played) Console.WriteLine("sound " + a.name);
		AudioSource.played.Clear();
	}

	// Names from a root joined by "/", with #N for the N-th child.
	public static GameObject Find(string path)
	{
		// Example: "Proto/#3" takes the root Proto and then its fourth child, while "UI
		// Root/Bigpanel/B1" walks by names.
		string[] names = path.Split('/');
		Transform t = null;
		// Only the first root whose name matches is used; with no match t stays null, the loop
		// never runs and null comes back.
		foreach (GameObject g in PlayerLoop.roots) if (g.name == names[0]) { t = g.transform; break; }
		for (int i = 1; i < names.Length && t != null; i++)
		{
			int n;
			// "#N" needs a whole number after "#"; an index past the last child gives null, and
			// "#x" falls through to a name lookup for "#x".
			if (names[i].StartsWith("#") && int.TryParse(names[i].Substring(1), out n)) t = n < t.childCount ? t.GetChild(n) : null;
			else t = t.Find(names[i]);
		}
		return t == null ? null : t.gameObject;
	}

	static GameObject Found(string path)
	{
		GameObject g = Find(path);
		if (g == null) Console.WriteLine("no object " + path);
		return g;
	}

	// Runs one command line; false once the game has quit.
	public static bool Run(string line)
	{
		// Empty words are dropped, so repeated spaces separate nothing; rest keeps the text after
		// the command word with its inner spacing, so paths with spaces still work for click, show
		// and inspect.
		string[] w = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		string rest = line.Trim().Substring(w[0].Length).Trim();
		GameObject g;
		switch (w[0])
		{
			case "wait":
				// Frames run until their summed frameTime reaches S, and the 1e-4 slack stops one
				// extra frame when the float sum lands just below S: with S 1 and frameTime 0.25
				// it runs four frames, at t 0, 0.25, 0.5 and 0.75.
				for (float t = 0; t < Number(w[1]) - 1e-4f; t += PlayerLoop.frameTime) Frame();
				break;
			case "tap":
				// The board point (X, 0, Z) is turned into screen coordinates through the main
				// camera, so the press lands where that point appears.
				Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(Number(w[1]), 0, Number(w[2])));
				Input.PressMouse();
				Frame();
				break;
			case "click":
				g = Find(rest);
				Collider c = g == null ? null : g.GetComponent<Collider>();
				// No ray is cast: the object gets OnClick directly if it has an enabled collider
				// and is active in the hierarchy, and a frame runs whether or not anything was
				// hit.
				if (c != null && c.enabled && g.activeInHierarchy) g.SendMessage("OnClick");
				else Console.WriteLine("nothing hit at " + rest);
				Frame();
				break;
			case "key":
				Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
				Frame();
				break;
			case "hit":
				g = Found(w[1]);
				GameObject receiver = Found(w[2]);
				// A collision is faked without physics: the receiver's scripts get
				// OnCollisionEnter with a Collision built from the hitting object.
				if (g != null && receiver != null) receiver.SendMessage("OnCollisionEnter", new Collision(g));
				Frame();
				break;
			case "move":
				// The last three words are the coordinates and every word between the command and
				// them forms the path, so "move Pack/Pieces 1 2 3" joins w[1] alone; the position
				// is world space and no frame runs.
				g = Found(string.Join(" ", w, 1, w.Length - 4));
				if (g != null) g.transform.position = new Vector3(Number(w[w.Length - 3]), Number(w[w.Length - 2]), Number(w[w.Length - 1]));
				break;
			case "show":
				if (rest.Length == 0) foreach (GameObject r in PlayerLoop.roots) Show(r, 0);
				else if ((g = Found(rest)) != null) Show(g, 0);
				break;
			case "inspect":
				if ((g = Found(rest)) != null) Inspect(g);
				break;
			case "pause":
				PlayerLoop.Pause();
				break;
			case "quit":
				PlayerLoop.Quit();
				return false;
			default:
				Console.WriteLine("unknown command: " + line + "\n" + Help);
				break;
		}
		return true;
	}

	// The active objects under g: name, position, and each widget's visible state.
	static void Show(GameObject g, int depth)
	{
		// An inactive object hides its whole subtree, since its children are never reached.
		if (!g.activeInHierarchy) return;
		Transform t = g.transform;
		string s = new string(' ', depth * 2) + g.name + " " + t.position;
		if (t.eulerAngles != Vector3.zero) s += " rot " + t.eulerAngles;
		if (t.localScale != Vector3.one) s += " scale " + t.localScale;
		UIPanel panel = g.GetComponent<UIPanel>();
		if (panel != null) s += " panel " + (panel.enabled ? "on" : "off") + " alpha " + Text(panel.alpha);
		UIWidget w = g.GetComponent<UIWidget>();
		UILabel label = w as UILabel;
		if (label != null) s += " label \"" + label.text + "\"";
		if (w is UISprite) s += " sprite \"" + ((UISprite)w).spriteName + "\"";
		if (w != null && !w.enabled) s += " hidden";
		if (w != null && !(w.color.r == 1 && w.color.g == 1 && w.color.b == 1 && w.color.a == 1)) s += " color " + w.color;
		// Only the top colour's red and blue are compared with 1, so a top that differs from white
		// in green alone prints nothing.
		if (label != null && (label.gradientTop.r != 1 || label.gradientTop.b != 1)) s += " gradient " + label.gradientTop + "/" + label.gradientBottom;
		if (w != null && w.bottomAnchor.absolute != 0) s += " anchor " + w.bottomAnchor.absolute;
		UISlider slider = g.GetComponent<UISlider>();
		if (slider != null) s += " slider " + Text(slider.value);
		MeshRenderer mr = g.GetComponent<MeshRenderer>();
		if (mr != null) s += " materials " + Text(mr.sharedMaterials);
		Camera cam = g.GetComponent<Camera>();
		if (cam != null) s += " camera " + cam.rect + " size " + Text(cam.orthographicSize);
		foreach (KeyValuePair<GameObject, string> d in GUI.drawn) if (d.Key == g) s += " gui \"" + d.Value + "\"";
		Console.WriteLine(s);
		for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i).gameObject, depth + 1);
	}

	// The public fields of each component on g, as the inspector shows them.
	static void Inspect(GameObject g)
	{
		Console.WriteLine(g.name + " " + g.transform.position + " layer " + g.layer + " tag " + g.tag);
		// GetComponentsInChildren also returns the components of descendants, so the next line
		// keeps only g's own and leaves out its Transform.
		foreach (Component c in g.GetComponentsInChildren<Component>())
		{
			if (c.gameObject != g || c is Transform) continue;
			Behaviour b = c as Behaviour;
			Console.WriteLine("  " + c.GetType().Name + (b != null && !b.enabled ? " (disabled)" : ""));
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				Console.WriteLine("    " + f.Name + " = " + Text(f.GetValue(c)));
		}
	}

	static string Text(object v)
	{
		// The cast lets UnityEngine.Object's own == decide whether an engine object counts as
		// null.
		if (v == null || (v is UnityEngine.Object && (UnityEngine.Object)v == null)) return "null";
		// Up to three decimals: 0.5 prints "0.5" and one third prints "0.333".
		if (v is float) return ((float)v).ToString("0.###", CultureInfo.InvariantCulture);
		// Strings are checked before IEnumerable, since a string is enumerable and would otherwise
		// print as a list of characters.
		if (v is string) return "\"" + v + "\"";
		if (v is bool) return (bool)v ? "true" : "false";
		if (v is Delegate) return ((Delegate)v).Method.Name;
		if (v is IEnumerable)
		{
			List<string> items = new List<string>();
			foreach (object o in (IEnumerable)v) items.Add(Text(o));
			return "[" + string.Join(", ", items) + "]";
		}
		return v.ToString();
	}
}

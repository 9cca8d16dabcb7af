// The start: the host's part that Unity plays for the game. It registers the build list, begins in
// scene 0, and turns each typed command into frames and player input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Reads one command per line until input runs out or Command returns false, which it does
	/// after quit or once the game has set Engine.quit.
	/// </summary>
	public static void Main()
	{
		Begin();
		string line;
		while ((line = Console.ReadLine()) != null && Command(line)) { }
	}

	/// <summary>
	/// Reset also empties the scene list, so Register has to run after it. Load(0) then builds the
	/// first registered scene and wakes its objects, and the Step runs one frame so every Start has
	/// run before the first command.
	/// </summary>
	public static void Begin()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.Load(0);
		Engine.Step();
	}

	/// <summary>Carries out one command; false once the game has quit.</summary>
	public static bool Command(string line)
	{
		var w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		int index;
		KeyCode key;
		// The case key is the word joined to the word count, so "drag Ball 1 2" becomes "drag/4".
		// A known word with the wrong number of words falls through to the help line.
		switch (w[0] + "/" + w.Length)
		{
			case "quit/1": return false;
			case "wait/2": Engine.Run(Number(w[1])); break;
			case "load/2":
				if (int.TryParse(w[1], out index)) Application.LoadLevel(index); else Application.LoadLevel(w[1]);
				Engine.Step();
				break;
			case "key/2":
				if (!Enum.TryParse(w[1], out key)) { Engine.Log("no key " + w[1]); break; }
				// The key is held for exactly one frame and is released before the next command is
				// read.
				Input.held.Add(key);
				Engine.Step();
				Input.held.Remove(key);
				break;
			case "tap/2": Tap(w[1]); break;
			case "drag/4": Drag(w[1], Number(w[2]), Number(w[3])); break;
			case "hit/3": Hit(w[1], w[2]); break;
			case "show/2": Show(w[1]); break;
			default: Engine.Log("commands: load SCENE|INDEX, wait SECONDS, tap NAME, drag NAME X Y, key Escape, hit NAME OTHER, show NAME, quit"); break;
		}
		return !Engine.quit;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Tap(string name)
	{
		var g = GameObject.Find(name);
		var button = g == null ? null : g.GetComponent<tk2dButton>();
		if (button == null) { Engine.Log("no button " + name); return; }
		var at = Camera.main.WorldToScreenPoint(g.transform.position);
		// A button is tapped only when its centre projects inside the screen rectangle. One placed
		// outside the screen is refused, as a player could not reach it.
		if (at.x < 0 || at.x > Screen.width || at.y < 0 || at.y > Screen.height) { Engine.Log(name + " is off screen"); return; }
		Engine.Step(() => { if (!button.Tap()) Engine.Log(name + " is off"); });
	}

	/// <summary>Press on the object, move it to world x, y over five frames, release.</summary>
	static void Drag(string name, float x, float y)
	{
		var g = GameObject.Find(name);
		if (g == null) { Engine.Log("no " + name); return; }
		var start = Camera.main.WorldToScreenPoint(g.transform.position);
		var end = Camera.main.WorldToScreenPoint(new Vector3(x, y));
		bool held = false;
		Input.mousePosition = start;
		Engine.Step(() => held = Engine.Mouse(g, "OnMouseDown"));
		if (!held) { Engine.Log(name + " takes no touch"); return; }
		// The drag takes five even steps: i = 1 covers a fifth of the way and i = 5 lands exactly
		// on the target. The pointer is set before each frame, so OnMouseDrag reads the new point.
		for (int i = 1; i <= 5; i++)
		{
			Input.mousePosition = start + (end - start) * (i / 5f);
			Engine.Step(() => Engine.Mouse(g, "OnMouseDrag"));
		}
		Engine.Step(() => Engine.Mouse(g, "OnMouseUp"));
	}

	static void Hit(string name, string other)
	{
		var g = GameObject.Find(name);
		// Among the active objects with the other name, the one with the highest serial wins. This
		// hits the newest clone rather than the first one in tree order.
		var o = Engine.All().Where(a => a.name == other && a.activeInHierarchy).OrderByDescending(Engine.Serial).FirstOrDefault();
		if (g == null || o == null) { Engine.Log("no " + (g == null ? name : other)); return; }
		Engine.Step(() => Engine.Collide(g, o));
	}

	static void Show(string name)
	{
		// Unlike Find, this also searches inactive objects, so hidden sprites can be inspected.
		// Rotation prints with at most one decimal: 12.34 shows as 12.3 and 180 as 180.
		var g = Engine.All().FirstOrDefault(a => a.name == name);
		if (g == null) { Engine.Log("no " + name); return; }
		var t = g.transform;
		var line = string.Format(CultureInfo.InvariantCulture, "{0}: active {1}, position {2}, scale {3}, rotation {4:0.#}",
			name, g.activeInHierarchy, t.position, t.localScale, t.eulerAngles.z);
		var sprite = g.GetComponent<tk2dSprite>();
		if (sprite) line += ", sprite " + sprite.spriteName + ", colour " + sprite.color;
		var clip = g.GetComponent<tk2dClippedSprite>();
		if (clip) line += ", clip " + clip.ClipRect;
		var text = g.GetComponent<tk2dTextMesh>();
		if (text) line += ", text " + text.text;
		var button = g.GetComponent<tk2dButton>();
		if (button) line += ", button " + (button.enabled ? "on" : "off");
		Engine.Log(line);
	}
}

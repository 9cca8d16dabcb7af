// Stand-in for the iTween tweening library, written from the calls the game makes: a running tween
// is an iTween component on its object that moves, scales or rotates it linearly over its time (or
// distance over speed) after its delay, loops or ping-pongs, and sends oncomplete when it ends.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, spring, easeOutElastic, easeOutQuad, easeInOutElastic, easeInBounce, easeOutBounce }

	string kind;
	Hashtable args;
	float delay, duration, elapsed;
	bool running, paused, done, back;
	Vector3 from, to;

	public static Hashtable Hash(params object[] pairs)
	{
		var h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) h[(string)pairs[i]] = pairs[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

	public static void Pause(GameObject target) { foreach (var t in target.GetComponents<iTween>()) t.paused = true; }
	public static void Resume(GameObject target) { foreach (var t in target.GetComponents<iTween>()) t.paused = false; }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (var old in target.GetComponents<iTween>())
			if (old.kind == kind) { old.done = true; Destroy(old); }
		var t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.delay = t.Number("delay", 0);
	}

	float Number(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	Vector3 Value
	{
		get
		{
			if (kind == "scale") return transform.localScale;
			// Rotation tweens here read and write only the z angle, so any x or y given is
			// dropped, while iTween's RotateTo turns all three axes.
			if (kind == "rotate") return new Vector3(0, 0, transform.angle);
			return args.ContainsKey("islocal") && (bool)args["islocal"] ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind == "rotate") transform.angle = value.z;
			else if (args.ContainsKey("islocal") && (bool)args["islocal"]) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		if (paused || done) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!running)
		{
			running = true;
			from = Value;
			to = args.ContainsKey("position") ? (Vector3)args["position"] : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
			duration = args.ContainsKey("time") ? Number("time", 1) : args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1) : 1;
		}
		// Any easetype argument is ignored and progress stays linear, whereas iTween shapes it by
		// the named ease, easeOutExpo when none is given.
		float f = duration <= 0 ? 1 : Math.Min(1, (elapsed - delay) / duration);
		Value = back ? to + (from - to) * f : from + (to - from) * f;
		if (f < 1) return;
		var loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop != LoopType.none)
		{
			elapsed = delay;
			back = loop == LoopType.pingPong && !back;
			return;
		}
		done = true;
		Destroy(this);
		var message = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(message))
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
	}
}

// Stand-in for Unity's player loop, the part of the engine that the start drives: the build list,
// scene loading, the frame (Start, Update, coroutines, Invoke, end-of-frame destroys and loads),
// messages by name, and the input that a player would give.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; }
		internal class Call { public MonoBehaviour owner; public string method; public double at; }

		public static TextWriter Out = Console.Out;
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		public static string scene;
		public static bool quit;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static double clock;
		internal static long serials;
		internal static bool building;
		internal static int? pending;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void Log(string line) { Out.WriteLine(line); }

		public static void Reset()
		{
			foreach (var g in roots.ToList()) Kill(g);
			kept.Clear(); doomed.Clear(); routines.Clear(); invokes.Clear(); scenes.Clear(); Input.held.Clear();
			clock = 0; pending = null; quit = false; scene = null;
			Screen.turned = ScreenOrientation.LandscapeLeft;
		}

		/// <summary>Every object of the scene and the kept ones, parents before children, active or not.</summary>
		public static List<GameObject> All()
		{
			var list = new List<GameObject>();
			foreach (var r in roots.ToList()) Walk(r.transform, list);
			return list;
		}

		static void Walk(Transform t, List<GameObject> list)
		{
			list.Add(t.gameObject);
			foreach (var c in t.children) Walk(c, list);
		}

		public static void Load(int index)
		{
			foreach (var g in roots.Where(r => !kept.Contains(r)).ToList()) Kill(g);
			scene = scenes[index].Key;
			building = true;
			try { scenes[index].Value(); } finally { building = false; }
			foreach (var g in roots.ToList()) Wake(g);
			Log("scene loaded: " + scene);
			EndOfFrame(false);
		}

		/// <summary>One frame; input, when given, is delivered after the Starts and before the Updates.</summary>
		public static void Step(Action input = null)
		{
			clock += Time.deltaTime;
			foreach (var b in Live()) if (Alive(b) && !b.started) { b.started = true; Send(b, "Start"); }
			if (input != null) input();
			foreach (var b in Live()) if (Alive(b) && b.started) Send(b, "Update");
			foreach (var r in routines.Where(r => r.at <= clock + 1e-6).ToList()) if (routines.Remove(r)) Resume(r);
			foreach (var c in invokes.Where(c => c.at <= clock + 1e-6).ToList()) { invokes.Remove(c); if (c.owner) Send(c.owner, c.method); }
			EndOfFrame(true);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Step();
		}

		static List<MonoBehaviour> Live()
		{
			return All().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
		}

		static bool Alive(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static void EndOfFrame(bool loads)
		{
			foreach (var o in doomed.ToList()) Kill(o);
			doomed.Clear();
			if (loads && pending != null) { int i = pending.Value; pending = null; Load(i); }
		}

		static void Kill(Object o)
		{
			var g = o as GameObject;
			if (g != null)
			{
				var up = g.transform.parent;
				if ((object)up != null) up.children.Remove(g.transform); else roots.Remove(g);
				kept.Remove(g);
				// Destroyed behaviours get no OnDestroy message in this stub, unlike Unity, which
				// sends OnDestroy to each one that had woken.
				Mark(g.transform);
			}
			else
			{
				var c = (Component)o;
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			routines.RemoveAll(r => r.owner.destroyed);
			invokes.RemoveAll(c => c.owner.destroyed);
		}

		static void Mark(Transform t)
		{
			t.gameObject.destroyed = true;
			foreach (var c in t.gameObject.components) c.destroyed = true;
			foreach (var k in t.children) Mark(k);
		}

		internal static void Wake(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			// Only Awake is sent in this stub; Unity follows it with OnEnable, which this stub
			// never sends, on activation or otherwise.
			foreach (var c in g.GetComponents<MonoBehaviour>()) Awake(c);
			foreach (var k in g.transform.children.ToList()) Wake(k.gameObject);
		}

		internal static void Awake(Component c)
		{
			var b = c as MonoBehaviour;
			if (b != null && !b.awoken && !b.destroyed) { b.awoken = true; Send(b, "Awake"); }
		}

		internal static void Resume(Routine r)
		{
			if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) return;
			try { if (!r.body.MoveNext()) return; }
			catch (Exception e) { Fail(e); return; }
			var wait = r.body.Current as WaitForSeconds;
			r.at = clock + (wait != null ? wait.seconds : Time.deltaTime / 2);
			routines.Add(r);
		}

		/// <summary>Calls the named method on one behaviour whatever its access; one that returns IEnumerator starts as a coroutine.</summary>
		static bool Send(MonoBehaviour b, string method, object arg = null)
		{
			var type = b.GetType();
			MethodInfo m;
			if (!methods.TryGetValue(type.FullName + "." + method, out m))
			{
				for (var t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method);
				methods[type.FullName + "." + method] = m;
			}
			if (m == null) return false;
			object result;
			try { result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Fail(e.InnerException); return true; }
			var routine = result as IEnumerator;
			if (routine != null) b.StartCoroutine(routine);
			return true;
		}

		internal static void Send(GameObject g, string method, object arg, bool hasArg, bool needsReceiver)
		{
			if (!g.activeInHierarchy) return;
			bool heard = false;
			foreach (var b in g.GetComponents<MonoBehaviour>()) if (!b.destroyed) heard |= Send(b, method, arg);
			if (!heard && needsReceiver) Log("error: SendMessage " + method + " has no receiver on " + g.name);
		}

		static void Fail(Exception e) { Log(e.GetType().Name + ": " + e.Message); }

		/// <summary>A mouse event from the player: it reaches an object only while it is active and has a BoxCollider.</summary>
		public static bool Mouse(GameObject g, string evt)
		{
			// Only a BoxCollider counts in this stub, whereas Unity lets any collider receive
			// mouse events.
			if (!g.activeInHierarchy || g.GetComponent<BoxCollider>() == null) return false;
			Send(g, evt, null, false, false);
			return true;
		}

		/// <summary>The physics stand-in: other collides with target.</summary>
		public static void Collide(GameObject target, GameObject other) { Send(target, "OnCollisionEnter", new Collision(other), true, false); }

		public static long Serial(GameObject g) { return g.serial; }
	}
}

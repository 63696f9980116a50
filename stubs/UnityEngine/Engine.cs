// The host's controls over this stand-in engine (not Unity API): steps frames, feeds the pointer,
// builds scenes through SceneLoader and resets everything between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public double at; public float rate; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static double clock, realTime;
		internal static int frame;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static bool pressed, released;
		static GameObject pressedObject;

		// Called with the level's name after Application.LoadLevel has cleared the old one.
		public static Action<string> SceneLoader;
		// Exceptions thrown by scripts called from the engine (logged and gone past, as in Unity).
		public static readonly List<Exception> Exceptions = new List<Exception>();

		// The pointer, in world units; acted on in the next Step.
		public static void PointerDown(Vector3 world) { Input.mousePosition = world; pressed = true; }
		public static void PointerMove(Vector3 world) { Input.mousePosition = world; }
		public static void PointerUp() { released = true; }

		// Frames of 0.02 s.
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Ceiling(seconds / 0.02f - 0.001f); i > 0; i--) Step(0.02f);
		}

		// One frame: input, triggers, Start/Update, coroutines, invokes, destroys, level load.
		// While Time.timeScale is 0 no physics step runs, so no trigger message arrives.
		public static void Step(float deltaTime)
		{
			frame++;
			realTime += deltaTime;
			Time.deltaTime = deltaTime * Time.timeScale;
			clock += Time.deltaTime;
			Mouse();
			if (Time.timeScale != 0) Triggers();
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour b in scripts)
				if (b.live && !b.started) { b.started = true; b.Call("Start", null); }
			foreach (MonoBehaviour b in scripts)
				if (b.live && b.started) b.Call("Update", null);
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame == frame) continue;
				WWW w = r.body.Current as WWW;
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if ((w == null || w.isDone) && !Next(r)) routines.Remove(r);
			}
			foreach (Invocation i in invokes.OrderBy(i => i.at).ToList())
			{
				if (i.at > clock + 1e-5 || !invokes.Contains(i)) continue;
				if (i.rate > 0) i.at += i.rate; else invokes.Remove(i);
				if (i.owner) i.owner.Call(i.method, null); else invokes.Remove(i);
			}
			while (doomed.Count > 0)
			{
				Object[] d = doomed.ToArray();
				doomed.Clear();
				foreach (Object o in d) o.Kill();
			}
			if (Application.levelToLoad != null)
			{
				string level = Application.levelToLoad;
				Application.levelToLoad = null;
				foreach (GameObject g in objects.ToArray())
					if (!g.kept && (object)g.transform.up == null) g.Kill();
				Application.loadedLevelName = level;
				if (SceneLoader != null) SceneLoader(level);
			}
		}

		// Clears every object, invoke, coroutine, pref, the pointer and the clock; timeScale 1.
		public static void Reset()
		{
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			objects.Clear();
			doomed.Clear();
			invokes.Clear();
			routines.Clear();
			touching.Clear();
			PlayerPrefs.ints.Clear();
			Exceptions.Clear();
			pressed = released = Input.down = Input.up = false;
			pressedObject = null;
			Input.mousePosition = Vector3.zero;
			clock = realTime = 0;
			frame = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.levelToLoad = null;
			Application.loadedLevelName = "";
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			AudioListener.pause = false;
			SceneLoader = null;
		}

		internal static void Report(Exception e)
		{
			Exceptions.Add(e);
			Console.WriteLine("Exception: " + e);
		}

		// Advances a coroutine; false when it has ended (or thrown).
		internal static bool Next(Routine r)
		{
			try { return r.body.MoveNext(); }
			catch (Exception e) { Report(e); return false; }
		}

		static List<MonoBehaviour> Scripts()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour && ((MonoBehaviour)c).live) list.Add((MonoBehaviour)c);
			return list;
		}

		// The enabled colliders on objects active in the hierarchy.
		static List<Collider2D> Colliders()
		{
			var list = new List<Collider2D>();
			foreach (GameObject g in objects)
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is Collider2D && ((Collider2D)c).enabled) list.Add((Collider2D)c);
			return list;
		}

		// OnMouseDown on the nearest object under the pointer, OnMouseDrag while held,
		// OnMouseUp on release and OnMouseUpAsButton if the pointer is still over it.
		static void Mouse()
		{
			Input.down = pressed;
			Input.up = released;
			pressed = released = false;
			Vector3 p = Input.mousePosition;
			if (Input.down)
			{
				pressedObject = null;
				foreach (Collider2D c in Colliders())
					if (c.Holds(p) && (pressedObject == null || c.transform.position.z < pressedObject.transform.position.z))
						pressedObject = c.gameObject;
				if (pressedObject) pressedObject.Send("OnMouseDown", null);
			}
			else if (pressedObject && !Input.up) pressedObject.Send("OnMouseDrag", null);
			if (!Input.up) return;
			if (pressedObject)
			{
				pressedObject.Send("OnMouseUp", null);
				if (Colliders().Any(c => c.gameObject == pressedObject && c.Holds(p))) pressedObject.Send("OnMouseUpAsButton", null);
			}
			pressedObject = null;
		}

		// OnTriggerEnter2D, then OnTriggerStay2D each frame, then OnTriggerExit2D, on both sides.
		static void Triggers()
		{
			List<Collider2D> cs = Colliders();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
					if (cs[i].gameObject != cs[j].gameObject && cs[i].Overlaps(cs[j]))
						now.Add(cs[i].id < cs[j].id ? (cs[i], cs[j]) : (cs[j], cs[i]));
			foreach (var pair in touching)
				if (!now.Contains(pair)) Tell(pair, "OnTriggerExit2D");
			foreach (var pair in now)
				Tell(pair, touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			touching = now;
		}

		static void Tell((Collider2D a, Collider2D b) pair, string message)
		{
			pair.a.gameObject.Send(message, pair.b);
			pair.b.gameObject.Send(message, pair.a);
		}
	}
}

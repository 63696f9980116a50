// Stand-in for UnityEngine.MonoBehaviour: the script lifecycle called by name through reflection
// (private methods and base classes too), Invoke on scaled time and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine { internal Coroutine() { } }

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal bool awake, live, started;

		// Awake the first time the object is active in the hierarchy, then OnEnable or OnDisable
		// whenever the script becomes live (enabled on an active object) or stops being so.
		internal void Refresh(bool dying)
		{
			if (!dying && !destroyed && !awake && gameObject.activeInHierarchy)
			{
				awake = true;
				Call("Awake", null);
			}
			bool want = !dying && !destroyed && awake && enabled && gameObject.activeInHierarchy;
			if (want == live) return;
			live = want;
			Call(want ? "OnEnable" : "OnDisable", null);
		}

		// Calls the named method of this script with no argument or the given one; false when missing.
		// An exception inside is logged and kept in Engine.Exceptions, as Unity logs and goes on.
		internal bool Call(string methodName, object value)
		{
			MethodInfo m = Find(GetType(), methodName);
			if (m == null) return false;
			try { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
			return true;
		}

		static MethodInfo Find(Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (c.Name == name && c.GetParameters().Length <= 1) { m = c; break; }
			return methods[(type, name)] = m;
		}

		internal override void Kill()
		{
			if (destroyed) return;
			Refresh(true);
			if (awake) Call("OnDestroy", null);
			base.Kill();
		}

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Engine.clock + time, rate = repeatRate });
		}
		public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.owner == (object)this); }
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName); }

		// Runs the routine to its first yield now; the engine resumes it in later frames.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var r = new Engine.Routine { owner = this, body = routine, frame = Engine.frame };
			if (Engine.Next(r)) Engine.routines.Add(r);
			return new Coroutine();
		}
	}
}

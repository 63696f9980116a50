// Stand-in for UnityEngine.Object: the base of engine objects, with Unity's "a destroyed object
// compares equal to null", Instantiate (a copy of the whole tree), Destroy and DontDestroyOnLoad.
// Also the RequireComponent and SerializeField attributes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;
		string m_Name = "";

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		static bool Alive(Object o) { return (object)o != null && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// Takes effect at the end of the frame; a GameObject goes with its children.
		public static void Destroy(Object obj)
		{
			if (obj && !(obj is Transform)) Engine.doomed.Add(obj);
		}

		internal virtual void Kill() { destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject;
			(g ?? ((Component)target).gameObject).kept = true;
		}

		// Copies the object with its components and children; public and [SerializeField] fields are
		// copied, references into the copied tree point at the copy's parts.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, map);
			foreach (var pair in map)
				if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Refresh();
			return map[original];
		}

		// Makes the copy's objects and components (not yet awake), each mapped from its original.
		static GameObject Copy(GameObject g, Dictionary<Object, Object> map)
		{
			var c = new GameObject(g.name, g.transform.GetType());
			c.active = g.active;
			map[g] = c;
			foreach (Component k in g.components)
			{
				Component n = k is Transform ? c.transform : (Component)Activator.CreateInstance(k.GetType(), true);
				if (!(k is Transform)) c.Attach(n);
				map[k] = n;
			}
			foreach (Transform t in g.transform.children)
			{
				Transform child = Copy(t.gameObject, map).transform;
				child.up = c.transform;
				c.transform.children.Add(child);
			}
			return c;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly)
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		// The copy's part for a reference into the tree; arrays become new arrays.
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object r;
			if ((object)o != null && map.TryGetValue(o, out r)) return r;
			Array a = value as Array;
			if (a == null) return value;
			a = (Array)a.Clone();
			for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
			return a;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}

// Stand-in for UnityEngine.GameObject: a named, activatable holder of components in a hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;
		readonly Transform m_Transform;

		public GameObject() : this("New Game Object") { }
		// With typeof(RectTransform) among the components the object is a UI object.
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			// Of the types given, this stub only looks for RectTransform and adds none of the
			// others, unlike Unity, which adds each listed component.
			m_Transform = Array.IndexOf(components, typeof(RectTransform)) < 0 ? new Transform() : new RectTransform();
			Attach(m_Transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && ((object)transform.up == null || transform.up.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Refresh();
		}

		// Brings the scripts here and below in line with their activity (Awake, OnEnable, OnDisable).
		internal void Refresh()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) ((MonoBehaviour)c).Refresh(false);
			foreach (Transform t in transform.children.ToArray()) t.gameObject.Refresh();
		}

		// The first object with that name among those active in the hierarchy.
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.objects)
				if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			if (c is MonoBehaviour) ((MonoBehaviour)c).Refresh(false);
			return c;
		}

		internal void Attach(Component c)
		{
			c.m_GameObject = this;
			components.Add(c);
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		/// <summary>
		/// This stub calls the method even when the object is inactive, unlike Unity, which sends
		/// no message to inactive objects.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Send(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Calls the method on every script here, enabled or not; false when none has it.
		internal bool Send(string methodName, object value)
		{
			bool found = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).Call(methodName, value)) found = true;
			return found;
		}

		internal override void Kill()
		{
			if (destroyed) return;
			foreach (Transform t in transform.children.ToArray()) t.gameObject.Kill();
			foreach (Component c in components.ToArray()) c.Kill();
			destroyed = true;
			Engine.objects.Remove(this);
		}
	}
}

// Stand-in for UnityEngine.Transform: position, rotation and scale in a parent/child hierarchy.
// The world position is the parent's world position plus the local one (rotation and scale take
// no part); the world rotation adds the Euler angles.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		[SerializeField] Vector3 m_Position;
		[SerializeField] Quaternion m_Rotation = Quaternion.identity;
		[SerializeField] Vector3 m_Scale = Vector3.one;
		internal Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return m_Position; } set { m_Position = value; } }
		public Vector3 position
		{
			get { return (object)up == null ? m_Position : up.position + m_Position; }
			set { m_Position = (object)up == null ? value : value - up.position; }
		}

		public Quaternion localRotation { get { return m_Rotation; } set { m_Rotation = value; } }
		public Quaternion rotation
		{
			get { return (object)up == null ? m_Rotation : Quaternion.Euler(up.rotation.eulerAngles + m_Rotation.eulerAngles); }
			set { m_Rotation = (object)up == null ? value : Quaternion.Euler(value.eulerAngles - up.rotation.eulerAngles); }
		}

		public Vector3 localScale { get { return m_Scale; } set { m_Scale = value; } }
		public Vector3 lossyScale
		{
			get
			{
				Vector3 s = (object)up == null ? Vector3.one : up.lossyScale;
				return new Vector3(s.x * m_Scale.x, s.y * m_Scale.y, s.z * m_Scale.z);
			}
		}

		// Setting it keeps the world position and rotation, as Unity does.
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if ((object)up != null) up.children.Remove(this);
				up = value;
				if ((object)value != null) value.children.Add(this);
				position = p;
				rotation = r;
				gameObject.Refresh();
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		internal override void Kill()
		{
			if ((object)up != null) up.children.Remove(this);
			base.Kill();
		}
	}

	// A UI object's transform; its anchor is taken as its parent's position.
	public sealed class RectTransform : Transform
	{
		public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
	}
}

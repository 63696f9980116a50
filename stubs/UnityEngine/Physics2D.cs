// Stand-in for Unity's 2D physics parts: Collider2D, BoxCollider2D (an axis-aligned box in x and y)
// and Rigidbody2D (gravityScale only; nothing moves). The engine works out triggers and mouse hits.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		// The box in world units: transform position + offset, size times the lossy scale.
		internal virtual void Box(out Vector2 min, out Vector2 max) { min = max = transform.position; }

		internal bool Holds(Vector3 p)
		{
			Vector2 a, b;
			Box(out a, out b);
			return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y;
		}

		internal bool Overlaps(Collider2D other)
		{
			Vector2 a, b, c, d;
			Box(out a, out b);
			other.Box(out c, out d);
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal override void Box(out Vector2 min, out Vector2 max)
		{
			Vector3 p = transform.position, s = transform.lossyScale;
			float w = System.Math.Abs(size.x * s.x) / 2, h = System.Math.Abs(size.y * s.y) / 2;
			min = new Vector2(p.x + offset.x - w, p.y + offset.y - h);
			max = new Vector2(p.x + offset.x + w, p.y + offset.y + h);
		}
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
	}
}

// Stand-in for HOTween's value plug-ins (Holoville.HOTween.Plugins): how a value goes from start to end.
using System;
using UnityEngine;

namespace Holoville.HOTween.Plugins
{
	public static class ValuePlugins
	{
		// The value at progress t (exactly end at 1) for this start and end, or null if none fits.
		public static Func<float, object> For(object start, object end)
		{
			if (start is Vector3 && end is Vector3) return Vector3Lerp((Vector3)start, (Vector3)end);
			if (start is Quaternion && end is Vector3) return EulerLerp((Quaternion)start, (Vector3)end);
			return null;
		}

		public static Func<float, object> Vector3Lerp(Vector3 a, Vector3 b)
		{
			return t => t >= 1f ? b : a + (b - a) * t;
		}

		// A rotation given its end as Euler angles: each angle turns the short way round.
		public static Func<float, object> EulerLerp(Quaternion start, Vector3 end)
		{
			Vector3 a = start.eulerAngles;
			Vector3 d = new Vector3(Shortest(end.x - a.x), Shortest(end.y - a.y), Shortest(end.z - a.z));
			return t => Quaternion.Euler(t >= 1f ? end : a + d * t);
		}

		static float Shortest(float angle)
		{
			return angle - 360f * (float)Math.Round(angle / 360f);
		}
	}
}

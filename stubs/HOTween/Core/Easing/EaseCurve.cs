// Stand-in for HOTween's easing equations (Holoville.HOTween.Core.Easing): maps time 0..1 to progress 0..1.
using System;

namespace Holoville.HOTween.Core.Easing
{
	public static class EaseCurve
	{
		public static float Apply(EaseType type, float t)
		{
			switch (type)
			{
				case EaseType.Linear: return t;
				case EaseType.EaseOutBounce: return OutBounce(t);
				default: return t * (2f - t);	// EaseOutQuad
			}
		}

		// Falls to 1 and bounces back off it three times, each bounce lower and shorter.
		static float OutBounce(float t)
		{
			const float k = 7.5625f;
			if (t < 1f / 2.75f) return k * t * t;
			if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return k * t * t + 0.75f; }
			if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return k * t * t + 0.9375f; }
			t -= 2.625f / 2.75f;
			return k * t * t + 0.984375f;
		}
	}
}

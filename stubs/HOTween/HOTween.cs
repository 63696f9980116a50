// Stand-in for HOTween's public API (Holoville.HOTween): HOTween.To starts a Tweener from TweenParms.
using System.Collections.Generic;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;

namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseOutQuad, EaseOutBounce }

	public enum CallbackType { OnComplete }

	public static class TweenDelegate
	{
		public delegate void TweenCallback();
	}

	// What a tween changes: property names with their end values, and the ease (EaseOutQuad unless set).
	public class TweenParms
	{
		internal readonly List<KeyValuePair<string, object>> props = new List<KeyValuePair<string, object>>();
		internal EaseType easeType = EaseType.EaseOutQuad;

		public TweenParms Prop(string name, object value)
		{
			props.Add(new KeyValuePair<string, object>(name, value));
			return this;
		}

		public TweenParms Ease(EaseType ease)
		{
			easeType = ease;
			return this;
		}
	}

	public static class HOTween
	{
		// Tweens target's properties from their current values over duration seconds of scaled time.
		public static Tweener To(object target, float duration, TweenParms parms)
		{
			Tweener tweener = new Tweener(target, duration, parms);
			TweenRunner.Add(tweener);
			return tweener;
		}
	}

	// One running tween: eases its properties each frame, then calls OnComplete.
	public class Tweener
	{
		readonly object target;
		readonly float duration;
		readonly EaseType easeType;
		readonly List<PropertyTween> props = new List<PropertyTween>();
		TweenDelegate.TweenCallback onComplete;
		float elapsed;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			easeType = parms.easeType;
			foreach (KeyValuePair<string, object> p in parms.props)
			{
				PropertyTween prop = PropertyTween.Create(target, p.Key, p.Value);
				if (prop != null) props.Add(prop);
			}
		}

		public Tweener ApplyCallback(CallbackType type, TweenDelegate.TweenCallback callback)
		{
			onComplete = callback;
			return this;
		}

		// Advances by dt seconds; true once the tween is over (finished, or its target destroyed).
		internal bool Step(float dt)
		{
			if (target is UnityEngine.Object && (UnityEngine.Object)target == null) return true;
			elapsed += dt;
			bool done = elapsed >= duration;
			float t = done ? 1f : EaseCurve.Apply(easeType, elapsed / duration);
			foreach (PropertyTween prop in props) prop.Set(t);
			if (done && onComplete != null) onComplete();
			return done;
		}
	}
}

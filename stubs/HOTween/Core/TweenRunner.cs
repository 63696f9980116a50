// Stand-in for HOTween's core (Holoville.HOTween.Core): the tweens' clock and the property interpolation.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Plugins;
using UnityEngine;

namespace Holoville.HOTween.Core
{
	// The clock: a MonoBehaviour on a hidden object of its own that steps every tween each frame.
	public class TweenRunner : MonoBehaviour
	{
		static TweenRunner clock;
		readonly List<Tweener> tweens = new List<Tweener>();

		// Queues a tween, making the clock first if there is none (or it was destroyed).
		public static void Add(Tweener tweener)
		{
			if (clock == null)
			{
				GameObject go = new GameObject("HOTween");
				DontDestroyOnLoad(go);
				clock = go.AddComponent<TweenRunner>();
			}
			clock.tweens.Add(tweener);
		}

		void Update()
		{
			// A copy, because a finished tween's OnComplete may start new tweens.
			foreach (Tweener tweener in tweens.ToArray())
				if (tweener.Step(Time.deltaTime)) tweens.Remove(tweener);
		}
	}

	// One property of a tween's target, set from the value plug-in at eased time t.
	public class PropertyTween
	{
		readonly object target;
		readonly PropertyInfo info;
		readonly Func<float, object> plugin;

		PropertyTween(object target, PropertyInfo info, Func<float, object> plugin)
		{
			this.target = target;
			this.info = info;
			this.plugin = plugin;
		}

		// Reads the property's current value; null (with a logged warning) if the target can't tween it.
		public static PropertyTween Create(object target, string name, object end)
		{
			PropertyInfo info = target.GetType().GetProperty(name);
			Func<float, object> plugin = info == null ? null : ValuePlugins.For(info.GetValue(target, null), end);
			if (plugin == null)
			{
				Debug.Log("HOTween: " + target.GetType().Name + " has no tweenable property \"" + name + "\", skipped");
				return null;
			}
			return new PropertyTween(target, info, plugin);
		}

		public void Set(float t)
		{
			info.SetValue(target, plugin(t), null);
		}
	}
}

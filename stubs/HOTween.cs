// Stand-in for HOTween (Holoville): To() really tweens a Vector3 property of its target over time
// (localScale, localPosition, or localRotation given as Euler angles), with loops, easing, unscaled
// time and OnComplete. It runs once a frame from EngineHost.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core.Easing;

namespace Holoville.HOTween.Core.Easing {
	public enum EaseType { EaseOutQuad, Linear }
}

namespace Holoville.HOTween {
	public enum UpdateType { Update, TimeScaleIndependentUpdate }
	public enum LoopType { Restart, YoyoInverse, Incremental }

	public class TweenParms {
		internal string prop;
		internal Vector3 to;
		internal bool unscaled, linear;
		internal int loops = 1;
		internal LoopType loopType;
		internal Action onComplete;

		public TweenParms Prop(string name, object value) {
			prop = name == "localRotation" ? "localEulerAngles" : name;
			to = (Vector3)value;
			return this;
		}
		public TweenParms UpdateType(UpdateType type) { unscaled = type == Holoville.HOTween.UpdateType.TimeScaleIndependentUpdate; return this; }
		public TweenParms Loops(int count, LoopType type) { loops = count; loopType = type; return this; }
		public TweenParms Ease(EaseType type) { linear = type == EaseType.Linear; return this; }
		public TweenParms OnComplete(Action callback) { onComplete = callback; return this; }
	}

	public static class HOTween {
		class Tween {
			public object target;
			public PropertyInfo property;
			public Vector3 from, to;
			public float duration, elapsed;
			public int loopsLeft;
			public TweenParms parms;
		}

		static List<Tween> tweens = new List<Tween>();

		static HOTween() {
			EngineHost.frame += Update;
		}

		public static void To(object target, float duration, TweenParms parms) {
			var property = target.GetType().GetProperty(parms.prop);
			tweens.Add(new Tween { target = target, property = property, from = (Vector3)property.GetValue(target), to = parms.to,
				duration = duration, loopsLeft = parms.loops, parms = parms });
		}

		public static void Kill(object target) => tweens.RemoveAll(w => w.target == target);

		static void Update() {
			foreach (var w in tweens.ToArray()) {
				if (w.target is UnityEngine.Object o && !o) { tweens.Remove(w); continue; }
				w.elapsed += w.parms.unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
				float k = Mathf.Min(1, w.elapsed / w.duration);
				w.property.SetValue(w.target, w.from + (w.to - w.from) * (w.parms.linear ? k : k * (2 - k)));
				if (k < 1) continue;
				if (w.loopsLeft < 0 || --w.loopsLeft > 0) {
					w.elapsed = 0;
					Vector3 step = w.to - w.from;
					if (w.parms.loopType == LoopType.YoyoInverse) (w.from, w.to) = (w.to, w.from);
					else if (w.parms.loopType == LoopType.Incremental) { w.from = w.to; w.to = w.to + step; }
					continue;
				}
				tweens.Remove(w);
				w.parms.onComplete?.Invoke();
			}
		}
	}
}

// Stand-in for DOTween's DG.Tweening.DOTween: makes tweens of int, float and Color values, run
// by a component of the stand-in's own.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static TweenRunner _runner;

        public static Tweener To(Func<int> getter, Action<int> setter, int endValue, float duration)
        {
            return To(getter, setter, endValue, duration, (from, to, t) => (int)Math.Round(from + (to - from) * t));
        }

        public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return To(getter, setter, endValue, duration, (from, to, t) => from + (to - from) * t);
        }

        public static Tweener To(Func<Color> getter, Action<Color> setter, Color endValue, float duration)
        {
            return To(getter, setter, endValue, duration, (from, to, t) => new Color(
                from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t));
        }

        /// <summary>
        /// The start value is read from the getter when the tween begins, after its delay.
        /// </summary>
        private static Tweener To<T>(Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> interpolate)
        {
            var startValue = default(T);
            var tween = new Tweener(() => startValue = getter(), t => setter(interpolate(startValue, endValue, t)), duration);
            if (_runner == null) _runner = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            _runner.Tweens.Add(tween);
            return tween;
        }
    }
}

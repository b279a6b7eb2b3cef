// Stand-in for DOTween's DG.Tweening.Tweener: a tween of one value.
using System;

namespace DG.Tweening
{
    public class Tweener : Tween
    {
        internal Tweener(Action begin, Action<float> apply, float duration) : base(begin, apply, duration)
        {
        }

        /// <summary>
        /// The tween starts only once this many seconds have passed.
        /// </summary>
        public Tweener SetDelay(float delay)
        {
            Delay = delay;
            return this;
        }
    }
}

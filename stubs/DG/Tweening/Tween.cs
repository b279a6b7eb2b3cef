// Stand-in for DOTween's DG.Tweening.Tween: moves a value from where it stood to an end value
// over a duration, after a delay, as frames run, until it completes or is killed.
using System;

namespace DG.Tweening
{
    public class Tween
    {
        private readonly Action _begin;
        private readonly Action<float> _apply;
        private readonly float _duration;
        private float _elapsed;
        private bool _begun;
        private bool _killed;

        internal Tween(Action begin, Action<float> apply, float duration)
        {
            _begin = begin;
            _apply = apply;
            _duration = duration;
        }

        internal float Delay { get; set; }

        public void Kill()
        {
            _killed = true;
        }

        /// <summary>
        /// Advances the tween; false once it has completed or been killed.
        /// </summary>
        internal bool Step(float deltaTime)
        {
            if (_killed) return false;
            _elapsed += deltaTime;
            if (_elapsed < Delay) return true;
            if (!_begun)
            {
                _begun = true;
                _begin();
            }

            var progress = _duration <= 0 ? 1 : Math.Min(1, (_elapsed - Delay) / _duration);
            _apply(progress);
            return progress < 1;
        }
    }
}

// Stand-in for Unity's UnityEngine.AnimationCurve: keyframes joined by straight lines.
using System;

namespace UnityEngine
{
    [Serializable]
    public class AnimationCurve
    {
        private readonly Keyframe[] _keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            _keys = keys;
        }

        /// <summary>
        /// Interpolates linearly between the keyframes, held at the first and last one.
        /// </summary>
        public float Evaluate(float time)
        {
            if (_keys.Length == 0) return 0;
            if (time <= _keys[0].time) return _keys[0].value;
            for (var i = 1; i < _keys.Length; i++)
            {
                if (time > _keys[i].time) continue;
                var from = _keys[i - 1];
                return from.value + (_keys[i].value - from.value) * (time - from.time) / (_keys[i].time - from.time);
            }

            return _keys[_keys.Length - 1].value;
        }
    }
}

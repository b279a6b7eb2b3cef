// Stand-in for Unity's UnityEngine.Mathf: the float helpers the scripts call.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return Math.Clamp(value, 0f, 1f);
        }

        public static float Abs(float value)
        {
            return Math.Abs(value);
        }

        public static int FloorToInt(float value)
        {
            return (int)Math.Floor(value);
        }
    }
}

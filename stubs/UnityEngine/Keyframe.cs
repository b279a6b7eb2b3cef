// Stand-in for Unity's UnityEngine.Keyframe: a value of an AnimationCurve at a time.
namespace UnityEngine
{
    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }
}

// Stand-in for Unity's UnityEngine.Time: the clock the frame loop advances.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float fixedTime { get; internal set; }
    }
}

// Stand-in for Unity's UnityEngine.Application: whether play mode runs.
namespace UnityEngine
{
    public static class Application
    {
        public static bool isPlaying { get; internal set; }
    }
}

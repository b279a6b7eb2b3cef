// Stand-in for Unity's UnityEngine.Input: the keys that the frame loop passes.
namespace UnityEngine
{
    public static class Input
    {
        /// <summary>
        /// True only in the frame that the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return FrameLoop.IsKeyDown(key);
        }
    }
}

// The stand-in's own: plays the host's part that the Unity player plays, starting play mode,
// running frames and passing key presses.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class FrameLoop
    {
        private static readonly HashSet<KeyCode> PressedKeys = new HashSet<KeyCode>();
        private static HashSet<KeyCode> _keysThisFrame = new HashSet<KeyCode>();

        /// <summary>
        /// Starts play mode on an empty scene, at time 0.
        /// </summary>
        public static void StartPlayMode()
        {
            StopPlayMode();
            Application.isPlaying = true;
        }

        /// <summary>
        /// Leaves play mode, destroying every object of the scene.
        /// </summary>
        public static void StopPlayMode()
        {
            foreach (var gameObject in GameObject.All.Where(g => g.transform.parent == null).ToList())
            {
                gameObject.DestroyNow();
            }

            Application.isPlaying = false;
            Time.fixedTime = Time.deltaTime = 0;
            PressedKeys.Clear();
        }

        /// <summary>
        /// The key counts as pressed down during the next frame only.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            PressedKeys.Add(key);
        }

        /// <summary>
        /// Advances time, runs Start and Update of each enabled component on an active object,
        /// steps coroutines, then destroys what was destroyed in the frame.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            _keysThisFrame = new HashSet<KeyCode>(PressedKeys);
            PressedKeys.Clear();
            Time.deltaTime = deltaTime;
            Time.fixedTime += deltaTime;

            var behaviours = GameObject.All.SelectMany(g => g.Components).OfType<MonoBehaviour>().Where(b => b.Enabled).ToList();
            foreach (var behaviour in behaviours)
            {
                if (behaviour.Enabled) behaviour.RunUpdate();
            }

            foreach (var behaviour in behaviours)
            {
                if (behaviour.Enabled) behaviour.StepCoroutines();
            }

            Object.DestroyPending();
            _keysThisFrame.Clear();
        }

        internal static bool IsKeyDown(KeyCode key)
        {
            return _keysThisFrame.Contains(key);
        }
    }
}

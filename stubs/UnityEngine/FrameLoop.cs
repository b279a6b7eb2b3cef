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
        /// Advances time, runs Start of each enabled component on an active object and then Update
        /// of the started ones, starts what was enabled meanwhile, steps coroutines, then destroys
        /// what was destroyed in the frame.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            _keysThisFrame = new HashSet<KeyCode>(PressedKeys);
            PressedKeys.Clear();
            Time.deltaTime = deltaTime;
            Time.fixedTime += deltaTime;

            StartEnabled();
            var behaviours = EnabledBehaviours();
            foreach (var behaviour in behaviours)
            {
                behaviour.RunUpdate();
            }

            StartEnabled();

            foreach (var behaviour in behaviours)
            {
                if (behaviour.Enabled) behaviour.StepCoroutines();
            }

            Object.DestroyPending();
            _keysThisFrame.Clear();
        }

        /// <summary>
        /// Starts each enabled script not yet started, again until a round starts none, so that
        /// scripts enabled by another's Start are started too.
        /// </summary>
        private static void StartEnabled()
        {
            var started = true;
            while (started)
            {
                started = false;
                foreach (var behaviour in EnabledBehaviours())
                {
                    started |= behaviour.RunStart();
                }
            }
        }

        private static List<MonoBehaviour> EnabledBehaviours()
        {
            return GameObject.All.SelectMany(g => g.Components).OfType<MonoBehaviour>().Where(b => b.Enabled).ToList();
        }

        internal static bool IsKeyDown(KeyCode key)
        {
            return _keysThisFrame.Contains(key);
        }
    }
}

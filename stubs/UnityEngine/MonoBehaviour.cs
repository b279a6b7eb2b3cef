// Stand-in for Unity's UnityEngine.MonoBehaviour: the base of scripts, with Start run before the
// first Update and coroutines stepped once a frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        private readonly List<IEnumerator> _coroutines = new List<IEnumerator>();
        private bool _started;

        /// <summary>
        /// Runs the routine up to its first yield now, and one step further each frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) _coroutines.Add(routine);
        }

        /// <summary>
        /// Start once, while enabled; true when it ran now.
        /// </summary>
        internal bool RunStart()
        {
            if (_started || !Enabled) return false;
            _started = true;
            SendMessageInternal("Start");
            return true;
        }

        /// <summary>
        /// Update, once started and while enabled.
        /// </summary>
        internal void RunUpdate()
        {
            if (_started && Enabled) SendMessageInternal("Update");
        }

        internal void StepCoroutines()
        {
            _coroutines.RemoveAll(routine => !routine.MoveNext());
        }
    }
}

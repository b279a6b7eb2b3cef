// Stand-in for Unity's UnityEngine.Events.UnityEvent: listeners called on Invoke.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent
    {
        /// <summary>
        /// Only listeners added at run time are kept, so Invoke calls just these. Unity's
        /// UnityEvent also calls persistent listeners set in the Inspector.
        /// </summary>
        private readonly List<Action> _listeners = new List<Action>();

        public void AddListener(Action call)
        {
            _listeners.Add(call);
        }

        public void RemoveListener(Action call)
        {
            _listeners.Remove(call);
        }

        public void Invoke()
        {
            foreach (var listener in _listeners.ToArray())
            {
                listener();
            }
        }
    }
}

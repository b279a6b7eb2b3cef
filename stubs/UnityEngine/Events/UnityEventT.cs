// Stand-in for Unity's UnityEngine.Events.UnityEvent<T0>: listeners called with a value on Invoke.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent<T0>
    {
        /// <summary>
        /// Only run-time listeners are held here. Unity's UnityEvent&lt;T0&gt; also invokes
        /// persistent listeners serialized from the Inspector, which this stub never stores or
        /// calls.
        /// </summary>
        private readonly List<Action<T0>> _listeners = new List<Action<T0>>();

        public void AddListener(Action<T0> call)
        {
            _listeners.Add(call);
        }

        public void RemoveListener(Action<T0> call)
        {
            _listeners.Remove(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (var listener in _listeners.ToArray())
            {
                listener(arg0);
            }
        }
    }
}

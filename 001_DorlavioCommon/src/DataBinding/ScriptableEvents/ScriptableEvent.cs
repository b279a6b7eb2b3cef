/*
 * An event asset that calls each registered listener's OnTrigger with a payload and an optional
 * source object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableEvents
{
    public class ScriptableEvent<T> : ScriptableObject
    {
        /// <summary>
        /// A set, so adding the same listener twice registers it once, and the order of calls is
        /// unspecified.
        /// </summary>
        private readonly HashSet<IEventListener<T>> _listeners = new();

        public void Trigger(T value, UnityEngine.Object source = null)
        {
            // Iterates a copy so listeners may add or remove listeners from inside OnTrigger.
            foreach (var listener in new List<IEventListener<T>>(_listeners))
            {
                try
                {
                    listener.OnTrigger(value, source);
                }
                catch (Exception e)
                {
                    // Logged, so a failing listener does not stop the rest.
                    Debug.LogError(e);
                }
            }
        }
        
        public void AddListener(IEventListener<T> listener)
        {
            _listeners.Add(listener);
        }

        public void RemoveListener(IEventListener<T> listener)
        {
            _listeners.Remove(listener);
        }
    }
}

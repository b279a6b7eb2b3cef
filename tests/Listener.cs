/*
 * Test double for both listener interfaces, sharing one recording path.
 */
using System;
using System.Collections.Generic;
using Dorlavio.Common.DataBinding;

namespace Tests
{
    /// <summary>
    /// Records each value it is handed; throws after recording when Throws is set.
    /// </summary>
    public class Listener<T> : IValueListener<T>, IEventListener<T>
    {
        public readonly List<T> Values = new List<T>();
        public readonly List<UnityEngine.Object> Sources = new List<UnityEngine.Object>();
        public bool Throws;

        public void OnChange(IValue<T> value)
        {
            Record(value.Value);
        }

        /// <summary>
        /// Sources grows only on triggers, with null where no source is passed; OnChange adds to
        /// Values alone, so the two lists line up only in event use.
        /// </summary>
        public void OnTrigger(T value, UnityEngine.Object source = null)
        {
            Sources.Add(source);
            Record(value);
        }

        private void Record(T value)
        {
            Values.Add(value);
            if (Throws) throw new InvalidOperationException("listener fails");
        }
    }
}

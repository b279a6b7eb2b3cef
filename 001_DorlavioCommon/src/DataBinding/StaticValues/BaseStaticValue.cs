/*
 * Holds a serializable value and pushes each change to its listeners; the setter compares before
 * assigning, and each listener call is wrapped so a throwing listener is logged and the rest still
 * run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Dorlavio.Common.DataBinding.DynamicValues;

namespace Dorlavio.Common.DataBinding.StaticValues
{
    /// <summary>
    /// Core class for databinding.
    /// </summary>
    [Serializable]
    public class BaseStaticValue<T> : IDynamicValue<T>
    {
        /// <summary>
        /// Raw static Value.
        /// </summary>
        public T StaticValue;
        
        /// <summary>
        /// Value bindings.
        /// </summary>
        private List<IValueListener<T>> _listeners;

        public BaseStaticValue()
        {
            
        }
        
        public BaseStaticValue(T value)
        {
            // Goes through the setter, but the listener list is still null here, so no
            // notification reaches anyone.
            Value = value;
        }

        /// <summary>
        /// Getter / Setter property for the static value.
        /// </summary>
        public T Value
        {
            get => StaticValue;
            set
            {
                // A null current value always counts as a change, so assigning null over null
                // still notifies; for non-nullable value types the null test is always false and
                // Equals decides.
                if (StaticValue == null ||  !StaticValue.Equals(value))
                {
                    StaticValue = value;
                    NotifyListeners();
                }
            }
        }

        /// <summary>
        /// Bind a new listener and optionally call it initially.
        /// </summary>
        public void AddListener(IValueListener<T> listener, bool callAfterwards = false)
        {
            // The list is created on first subscription; adding the same listener twice registers
            // it twice, so it is called twice per change.
            _listeners ??= new List<IValueListener<T>>();

            _listeners.Add(listener);
            
            if (callAfterwards)
            {
                try
                {
                    listener.OnChange(this);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        public void RemoveListener(IValueListener<T> listener)
        {
            _listeners?.Remove(listener);
        }

        private void NotifyListeners()
        {
            // When no listener was ever added, Count is null, the comparison is false and the loop
            // is skipped.
            for (var i = 0; i < _listeners?.Count; i++)
            {
                Notify(_listeners[i]);
            }
        }

        private void Notify(IValueListener<T> listener)
        {
            try
            {
                listener.OnChange(this);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}

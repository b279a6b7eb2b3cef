/*
 * An asset holding a runtime value that starts from a serialized default and notifies its
 * listeners when the value changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableValues
{
    public class BaseScriptableValue<T> : ScriptableObject, IScriptableValue<T>
    {
        public T Value
        {
            get => _runtimeValue;
            set
            {
                // Equal writes are dropped, so listeners hear only real changes; object.Equals
                // also handles null for reference types.
                if (object.Equals(_runtimeValue, value)) return;

                _runtimeValue = value;
                NotifyListeners();
            }
        }

        [SerializeField]
        private T _defaultValue;
        private List<IValueListener<T>> _listeners;

        /// <summary>
        /// Not serialized, so changes made at runtime do not alter the stored default.
        /// </summary>
        private T _runtimeValue;

        private void OnEnable()
        {
            // Runs when the asset is enabled, resetting the runtime value to the default.
            _runtimeValue = _defaultValue;
        }

        public void AddListener(IValueListener<T> listener, bool callAfterwards = false)
        {
            _listeners ??= new List<IValueListener<T>>();

            // There is no duplicate check: a listener added twice is called twice per change.
            _listeners.Add(listener);

            if (callAfterwards)
            {
                Notify(listener);
            }
        }

        public void RemoveListener(IValueListener<T> listener)
        {
            _listeners?.Remove(listener);
        }

        private void NotifyListeners()
        {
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

/*
 * A serializable value slot that reads and writes through a source picked by ValueProvider: a
 * shared scriptable asset, a behaviour, or a StaticValue stored in the slot itself. Get, set,
 * AddListener and RemoveListener all dispatch on ValueProvider. For the asset and behaviour cases,
 * listeners live on that source and see every write made there. The static case keeps its own
 * listener list and notifies it from the setter. The Odin ShowIf attributes show only the field
 * that the current provider uses.
 */
using System;
using System.Collections.Generic;
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.Enums;
using Dorlavio.Common.DataBinding.ScriptableValues;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.DynamicValues
{
    [Serializable]
    public class BaseDynamicValue<T, U, V> : IDynamicValue<T> where U : BaseScriptableValue<T> where V : BaseBehaviourValue<T, U, V>
    {
        public ValueProvider ValueProvider;
        [ShowIf(nameof(IsScriptableValue))]
        public U ScriptableValue;
        [ShowIf(nameof(IsBehaviourValue))]
        public V BehaviourValue;
        [ShowIf(nameof(IsStaticValue))]
        public T StaticValue;

        /// <summary>
        /// Not serialized, so it stays null until the first static listener is added; only the
        /// static provider uses it.
        /// </summary>
        private List<IValueListener<T>> _listeners;


        public BaseDynamicValue()
        {
        }

        public BaseDynamicValue(T value)
        {
            // Goes through the setter, so where the value lands depends on ValueProvider at that
            // moment.
            Value = value;
        }

        public T Value
        {
            // A missing asset or behaviour reference yields default(T) instead of throwing, and so
            // does any provider value not listed here.
            get => ValueProvider switch
            {
                ValueProvider.SCRIPTABLE => ScriptableValue ? ScriptableValue.Value : default,
                ValueProvider.BEHAVIOUR => BehaviourValue ? BehaviourValue.Value : default,
                ValueProvider.STATIC => StaticValue,
                _ => default
            };
            set
            {
                switch (ValueProvider)
                {
                    case ValueProvider.SCRIPTABLE:
                        ScriptableValue.Value = value;
                        break;

                    case ValueProvider.BEHAVIOUR:
                        BehaviourValue.Value = value;
                        break;

                    case ValueProvider.STATIC:
                        // object.Equals, as in the asset, also covers a null StaticValue.
                        if (Equals(StaticValue, value)) return;

                        StaticValue = value;
                        NotifyListeners();
                        break;
                }
            }
        }

        /// <summary>
        /// Registration goes to the source chosen at call time. Switching ValueProvider afterwards
        /// leaves the listener on the old source, so RemoveListener must run under the same
        /// provider.
        /// </summary>
        public void AddListener(IValueListener<T> listener, bool callAfterwards = false)
        {
            switch (ValueProvider)
            {
                case ValueProvider.SCRIPTABLE:
                    ScriptableValue.AddListener(listener, callAfterwards);
                    break;

                case ValueProvider.BEHAVIOUR:
                    BehaviourValue.AddListener(listener, callAfterwards);
                    break;

                case ValueProvider.STATIC:
                    AddListenerToSelf(listener, callAfterwards);
                    break;
            }
        }

        public void RemoveListener(IValueListener<T> listener)
        {
            switch (ValueProvider)
            {
                case ValueProvider.SCRIPTABLE:
                    ScriptableValue.RemoveListener(listener);
                    break;

                case ValueProvider.BEHAVIOUR:
                    BehaviourValue.RemoveListener(listener);
                    break;

                case ValueProvider.STATIC:
                    RemoveListenerFromSelf(listener);
                    break;
            }
        }

        private void AddListenerToSelf(IValueListener<T> listener, bool callAfterwards = false)
        {
            _listeners ??= new List<IValueListener<T>>();

            _listeners.Add(listener);

            if (callAfterwards)
            {
                // Exceptions from the immediate callback are logged, so a failing listener does
                // not abort the caller's setup.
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

        private void RemoveListenerFromSelf(IValueListener<T> listener)
        {
            _listeners?.Remove(listener);
        }

        private bool IsScriptableValue => ValueProvider is ValueProvider.SCRIPTABLE;
        private bool IsBehaviourValue => ValueProvider is ValueProvider.BEHAVIOUR;
        private bool IsStaticValue => ValueProvider is ValueProvider.STATIC;

        private void NotifyListeners()
        {
            // Count is read again on every step, and a null list ends the loop at once; Notify
            // logs each listener's exception, so later listeners still run.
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

/*
 * Exposes a serialized value as a scene component, forwarding reads, writes and listener calls so
 * all go through one listener list.
 */
using Dorlavio.Common.DataBinding.DynamicValues;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.StaticValues
{
    public class BaseStaticValueHolder<T> : MonoBehaviour, IDynamicValue<T>
    {
        /// <summary>
        /// Must be filled by serialization; if null, every member throws.
        /// </summary>
        [SerializeField]
        private BaseStaticValue<T> _value = null;
        
        public T Value
        {
            get => _value.Value;
            set => _value.Value = value;
        }

        public void AddListener(IValueListener<T> listener, bool callAfterwards = false)
        {
            _value.AddListener(listener, callAfterwards);
        }

        public void RemoveListener(IValueListener<T> listener)
        {
            _value.RemoveListener(listener);
        }
    }
}

/*
 * A MonoBehaviour that exposes a value of type T by handing reads, writes and listener
 * registration to one serialized BaseDynamicValue, so scene components can serve as bindable
 * values.
 */
using Dorlavio.Common.DataBinding.DynamicValues;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.BehaviourValue
{
    public class BaseBehaviourValue<T, U, V> : MonoBehaviour, IBehaviourValue<T>
        where U : ScriptableValues.BaseScriptableValue<T>
        where V : BaseBehaviourValue<T, U, V>
    {
        [SerializeField]
        private BaseDynamicValue<T, U, V> _switchValue = new BaseDynamicValue<T, U, V>();

        public T Value
        {
            get { return _switchValue.Value; }
            set
            {
                // Writes only when the value differs, so assigning the same value never reaches
                // the dynamic value's setter.
                if (!Equals(_switchValue.Value, value))
                    _switchValue.Value = value;
            }
        }

        public void AddListener(IValueListener<T> listener, bool callAfterwards = false) =>
            _switchValue.AddListener(listener, callAfterwards);
        public void RemoveListener(IValueListener<T> listener) =>
            _switchValue.RemoveListener(listener);
    }
}

/*
 * Base binding whose Target is a public field rather than a fetched component, so S can be a
 * GameObject. Start subscribes with an immediate callback, so OnChange applies the current value.
 */
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.DynamicValues;
using Dorlavio.Common.DataBinding.ScriptableValues;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.Bindings
{
    public abstract class
        SetTargetByBehaviour<S, T, U, V> : MonoBehaviour, IValueListener<T>
        where U : BaseScriptableValue<T> where V : BaseBehaviourValue<T, U, V>
    {
        public S Target;

        public BaseDynamicValue<T, U, V> Value;

        private void Start()
        {
            Value.AddListener(this, true);
        }

        public virtual void OnChange(IValue<T> value)
        {
        }
    }
}

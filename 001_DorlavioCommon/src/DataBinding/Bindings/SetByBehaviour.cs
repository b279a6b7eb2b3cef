/*
 * Base bindings that push a dynamic value onto a component of type S fetched from the same
 * GameObject, so subclasses override only OnChange. The min-max variant listens to Value, MinValue
 * and MaxValue, so a change in any of them reaches OnChange.
 */
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.DynamicValues;
using Dorlavio.Common.DataBinding.ScriptableValues;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dorlavio.Common.DataBinding.Bindings
{
    public abstract class SetByBehaviour<S, T, U, V> : MonoBehaviour, IValueListener<T>
        where U : BaseScriptableValue<T> where V : BaseBehaviourValue<T, U, V>
    {
       
        protected S Component;

        public BaseDynamicValue<T, U, V> Value;

        private void Start()
        {
            // Fetched before subscribing, because the immediate callback already writes to it.
            Component = GetComponent<S>();
            Value.AddListener(this, true);
        }

        public virtual void OnChange(IValue<T> value)
        {
        }
    }
    
    public class SetByMinMaxBehaviour<S, T, U, V> : MonoBehaviour, IValueListener<T>
        where U : BaseScriptableValue<T> where V : BaseBehaviourValue<T, U, V>
    {
       
        protected S Component;

        public BaseDynamicValue<T, U, V> Value;
        public BaseDynamicValue<T, U, V> MinValue;
        public BaseDynamicValue<T, U, V> MaxValue;

        private void Start()
        {
            Component = GetComponent<S>();
            Value.AddListener(this);
            MinValue.AddListener(this);
            MaxValue.AddListener(this);
            // One explicit call, so setup runs OnChange once rather than once per subscription.
            OnChange(Value);
        }

        public virtual void OnChange(IValue<T> value)
        {
        }
    }
}

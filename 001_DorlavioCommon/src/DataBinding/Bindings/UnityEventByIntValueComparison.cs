/*
 * Compares two int dynamic values and invokes one UnityEvent on equality and another on
 * inequality, each gated by its own flag. While enabled, it is registered on both values, so a
 * change to either triggers the comparison again.
 */
using Dorlavio.Common.DataBinding.DynamicValues;
using UnityEngine;
using UnityEngine.Events;

namespace Dorlavio.Common.DataBinding.Bindings
{
    public class UnityEventByIntValueComparison : MonoBehaviour, IValueListener<int>
    {
        public IntDynamic SourceValue;
        public IntDynamic TargetValue;
        
        public bool OnEquals;
        public UnityEvent OnEqualsEvent;
        
        public bool OnUnequals;
        public UnityEvent OnUnequalsEvent;
        
        private void OnEnable()
        {
            SourceValue.AddListener(this);
            TargetValue.AddListener(this);
            // Compares once on enable; OnChange ignores the null argument and reads both values
            // directly.
            OnChange(null);
        }

        private void OnDisable()
        {
            SourceValue.RemoveListener(this);
            TargetValue.RemoveListener(this);
        }

        public void OnChange(IValue<int> value)
        {
            if (OnEquals && SourceValue.Value == TargetValue.Value)
                OnEqualsEvent.Invoke();
            if (OnUnequals && SourceValue.Value != TargetValue.Value)
                OnUnequalsEvent.Invoke();
        }
    }
}

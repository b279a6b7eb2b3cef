/*
 * Compares two bool dynamic values and invokes one UnityEvent when they are equal and another when
 * they differ, each gated by its own flag. While the component is enabled, it listens to both
 * values and reruns the comparison whenever either one changes.
 */
using Dorlavio.Common.DataBinding.DynamicValues;
using UnityEngine;
using UnityEngine.Events;

namespace Dorlavio.Common.DataBinding.Bindings
{
    public class UnityEventByBoolValueComparison : MonoBehaviour, IValueListener<bool>
    {
        public BoolDynamic SourceValue;
        public BoolDynamic TargetValue;
        
        public bool OnEquals;
        public UnityEvent OnEqualsEvent;
        
        public bool OnUnequals;
        public UnityEvent OnUnequalsEvent;
        
        private void OnEnable()
        {
            SourceValue.AddListener(this);
            TargetValue.AddListener(this);
            // Evaluates once right away on enable; null is passed because OnChange reads both
            // values itself and ignores its argument.
            OnChange(null);
        }

        private void OnDisable()
        {
            SourceValue.RemoveListener(this);
            TargetValue.RemoveListener(this);
        }

        public void OnChange(IValue<bool> value)
        {
            if (OnEquals && SourceValue.Value == TargetValue.Value)
                OnEqualsEvent.Invoke();
            if (OnUnequals && SourceValue.Value != TargetValue.Value)
                OnUnequalsEvent.Invoke();
        }
    }
}

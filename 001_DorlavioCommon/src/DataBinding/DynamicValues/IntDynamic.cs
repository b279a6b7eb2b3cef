/*
 * Int form of the dynamic value; its value constructor assigns Value itself, which goes through
 * the same provider-dependent setter.
 */
using System;
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.ScriptableValues;

namespace Dorlavio.Common.DataBinding.DynamicValues
{
    [Serializable]
    public class IntDynamic : BaseDynamicValue<int, IntScriptable, IntBehaviour>
    {
        public IntDynamic()
        {
        }

        public IntDynamic(int value)
        {
            Value = value;
        }
    }
}

/*
 * Float form of the dynamic value; its value constructor hands the argument to the base Value
 * setter.
 */
using System;
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.ScriptableValues;

namespace Dorlavio.Common.DataBinding.DynamicValues
{
    [Serializable]
    public class FloatDynamic : BaseDynamicValue<float, FloatScriptable, FloatBehaviour>
    {
        public FloatDynamic()
        {
        }

        public FloatDynamic(float value) : base(value)
        {
        }
    }
}

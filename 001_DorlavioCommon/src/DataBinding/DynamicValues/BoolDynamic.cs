/*
 * Bool form of the dynamic value; the value constructor passes its argument to the base
 * constructor, which assigns it through the Value setter.
 */
using System;
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.Enums;
using Dorlavio.Common.DataBinding.ScriptableValues;

namespace Dorlavio.Common.DataBinding.DynamicValues
{
    [Serializable]
    public class BoolDynamic : BaseDynamicValue<bool, BoolScriptable, BoolBehaviour>
    {  
        public BoolDynamic()
        {
        }

        public BoolDynamic(bool value) : base(value)
        {
        }
    }
}

// Stand-in for Odin Inspector's Sirenix.OdinInspector.ValueDropdownAttribute: the inspector offers
// the named member's values as a drop-down for the field.
using System;

namespace Sirenix.OdinInspector
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ValueDropdownAttribute : Attribute
    {
        public ValueDropdownAttribute(string valuesGetter)
        {
            ValuesGetter = valuesGetter;
        }

        public string ValuesGetter { get; }
    }
}

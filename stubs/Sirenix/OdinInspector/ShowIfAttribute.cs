// Stand-in for Odin Inspector's Sirenix.OdinInspector.ShowIfAttribute: the inspector shows the
// field only while the named member is true.
using System;

namespace Sirenix.OdinInspector
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ShowIfAttribute : Attribute
    {
        public ShowIfAttribute(string condition)
        {
            Condition = condition;
        }

        public string Condition { get; }
    }
}

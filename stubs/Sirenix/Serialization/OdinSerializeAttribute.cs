// Stand-in for Odin Inspector's Sirenix.Serialization.OdinSerializeAttribute: marks a member for
// Odin's serializer, which is not run here.
using System;

namespace Sirenix.Serialization
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class OdinSerializeAttribute : Attribute
    {
    }
}

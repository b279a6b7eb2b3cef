// Stand-in for Unity's UnityEngine.SerializeField: marks a private field as serialized.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

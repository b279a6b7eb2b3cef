/*
 * String form of the dynamic value; it declares no constructors, so it has only the implicit
 * parameterless one.
 */
using System;
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.Enums;
using Dorlavio.Common.DataBinding.ScriptableValues;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.DynamicValues
{
    [Serializable]
    public class StringDynamic : BaseDynamicValue<string, StringScriptable, StringBehaviour>
    {
    }
}

/*
 * Makes a GameObject active exactly when the bound bool equals ActiveValue; with ActiveValue
 * false, it is shown while the bool is false.
 */
using Dorlavio.Common.DataBinding.DynamicValues;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.Bindings
{
    public class SetTargetActiveByBoolValue : SetTargetByBehaviour<GameObject, bool, ScriptableValues.BoolScriptable, BehaviourValue.BoolBehaviour>
    {
        public BoolDynamic ActiveValue;

        public override void OnChange(IValue<bool> value)
        {
            Target.SetActiveIfDifferent(value.Value == ActiveValue.Value);
        }
    }
}

/*
 * Shows a string value in a TextMeshPro label and writes an empty string when the value is null.
 */
using TMPro;
using UnityEngine;
using Dorlavio.Common.DataBinding.ScriptableValues;
using Dorlavio.Common.DataBinding.BehaviourValue;

namespace Dorlavio.Common.DataBinding.Bindings
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class SetTextByStringValue : SetByBehaviour<TextMeshProUGUI, string, StringScriptable, StringBehaviour>
    {
        public override void OnChange(IValue<string> value)
        {
            Component.text = value.Value ?? "";
        }
    }
}

/*
 * Bool asset whose Toggle always changes the value, so every call notifies listeners.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableValues
{

    [CreateAssetMenu(menuName = "Dorlavio/Common/DataBinding/bool")]
    public class BoolScriptable : BaseScriptableValue<bool>
    {
        public void Toggle()
        {
            Value = !Value;
        }
    }
}

/*
 * String value asset, created from the DataBinding asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableValues
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/DataBinding/string")]
    public class StringScriptable : BaseScriptableValue<string>
    { 
    }
}

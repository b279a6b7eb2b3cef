/*
 * Int value asset, created from the DataBinding asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableValues
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/DataBinding/int")]
    public class IntScriptable : BaseScriptableValue<int>
    {
        
    }
}

/*
 * Float value asset, created from the DataBinding asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableValues
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/DataBinding/float")]
    public class FloatScriptable : BaseScriptableValue<float>
    {

    }
}

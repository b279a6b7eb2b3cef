/*
 * Event asset carrying a float payload, created from the asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableEvents
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/Events/float")]
    public class FloatScriptableEvent : ScriptableEvent<float>
    { }
}

/*
 * Event asset carrying a bool payload, created from the asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableEvents
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/Events/bool")]
    public class BoolScriptableEvent : ScriptableEvent<bool>
    { }
}

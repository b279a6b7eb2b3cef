/*
 * Event asset carrying an int payload, created from the asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableEvents
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/Events/int")]
    public class IntScriptableEvent : ScriptableEvent<int>
    { }
}

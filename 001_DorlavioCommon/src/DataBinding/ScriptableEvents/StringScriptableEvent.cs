/*
 * Event asset carrying a string payload, created from the asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableEvents
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/Events/string")]
    public class StringScriptableEvent : ScriptableEvent<string>
    { }
}

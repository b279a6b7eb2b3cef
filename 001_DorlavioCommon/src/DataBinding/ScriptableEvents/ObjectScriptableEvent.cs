/*
 * Event asset carrying any object payload, created from the asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableEvents
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/Events/object")]
    public class ObjectScriptableEvent : ScriptableEvent<object>
    { }
}

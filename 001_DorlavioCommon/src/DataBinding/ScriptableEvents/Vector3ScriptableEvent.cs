/*
 * Event asset carrying a Vector3 payload, created from the asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableEvents
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/Events/Vector3")]
    public class Vector3ScriptableEvent : ScriptableEvent<Vector3>
    { }
}

/*
 * Event asset carrying a GameObject payload, created from the asset menu.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding.ScriptableEvents
{
    [CreateAssetMenu(menuName = "Dorlavio/Common/Events/GameObject")]
    public class GameObjectScriptableEvent : ScriptableEvent<GameObject>
    { }
}

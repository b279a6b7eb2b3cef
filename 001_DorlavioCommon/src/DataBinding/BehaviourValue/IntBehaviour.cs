/*
 * Concrete int behaviour value, paired with IntScriptable.
 */
namespace Dorlavio.Common.DataBinding.BehaviourValue
{
    public class IntBehaviour : BaseBehaviourValue<int, ScriptableValues.IntScriptable, IntBehaviour>
    {
    }
}

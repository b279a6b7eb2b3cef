/*
 * Concrete bool behaviour value, paired with BoolScriptable.
 */
namespace Dorlavio.Common.DataBinding.BehaviourValue
{
    public class BoolBehaviour : BaseBehaviourValue<bool, ScriptableValues.BoolScriptable, BoolBehaviour>
    {
    }
}

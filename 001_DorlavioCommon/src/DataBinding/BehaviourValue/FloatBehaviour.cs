/*
 * Concrete float behaviour value, paired with FloatScriptable.
 */
namespace Dorlavio.Common.DataBinding.BehaviourValue
{
    public class FloatBehaviour : BaseBehaviourValue<float, ScriptableValues.FloatScriptable, FloatBehaviour>
    {
    }
}

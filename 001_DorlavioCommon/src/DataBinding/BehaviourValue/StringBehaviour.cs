/*
 * Concrete string behaviour value, paired with StringScriptable.
 */
namespace Dorlavio.Common.DataBinding.BehaviourValue
{
    public class StringBehaviour : BaseBehaviourValue<string, ScriptableValues.StringScriptable, StringBehaviour>
    {
    }
}

/*
 * Enumerates three value providers: static, scriptable and behaviour.
 */
namespace Dorlavio.Common.DataBinding.Enums
{
    public enum ValueProvider
    {
        STATIC, SCRIPTABLE, BEHAVIOUR
    }
}

namespace Dorlavio.Common.DataBinding.Enums
{
    public enum ValueProvider
    {
        /// <summary>
        /// Selects where a binding reads its value from.
        /// </summary>
        STATIC, SCRIPTABLE, BEHAVIOUR
    }
}

namespace Dorlavio.Common.DataBinding.ScriptableValues
{
    /// <summary>
    /// A value stored in an asset.
    /// </summary>
    public interface IScriptableValue<T> : IValue<T>
    {
    }
}

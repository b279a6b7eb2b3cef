namespace Dorlavio.Common.DataBinding.DynamicValues
{
    /// <summary>
    /// A value whose source can be swapped: a dynamic field, a static value or its holder.
    /// </summary>
    public interface IDynamicValue<T> : IValue<T>
    {
    }
}

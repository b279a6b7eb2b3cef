namespace Dorlavio.Common.DataBinding.BehaviourValue
{
    /// <summary>
    /// A value held by a scene component.
    /// </summary>
    public interface IBehaviourValue<T> : IValue<T>
    {
    }
}

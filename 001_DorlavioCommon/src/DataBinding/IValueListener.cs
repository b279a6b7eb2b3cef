/*
 * Callback receiving an IValue; callers may pass null, as the comparison bindings do.
 */
namespace Dorlavio.Common.DataBinding
{
    public interface IValueListener<T>
    {
        void OnChange(IValue<T> value);
    }
}

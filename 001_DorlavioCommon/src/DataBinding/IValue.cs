/*
 * Contract for a read-write value with listener registration; callAfterwards defaults to false.
 */
namespace Dorlavio.Common.DataBinding
{
    public interface IValue<T>
    {
        T Value
        {
            get;
            set;
        }

        void AddListener(IValueListener<T> listener, bool callAfterwards = false);
        void RemoveListener(IValueListener<T> listener);
    }
}

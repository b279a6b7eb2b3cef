/*
 * Callback contract that takes only a payload, with no source object.
 */
namespace Dorlavio.Common.Events
{
    public interface IStaticEventListener<T>
    {
        void OnTrigger(T payload);
    }
}

/*
 * Callback contract receiving a payload and an optional Unity Object source.
 */
using UnityEngine;

namespace Dorlavio.Common.DataBinding
{
    public interface IEventListener<T>
    {
        void OnTrigger(T value, Object source = null);
    }
}

/*
 * Nests a generic Storage subclass that adds one public data field of type T.
 */
using UnityEngine;

namespace Dorlavio.Common.SerializableDictionary
{
    public static class SerializableDictionary
    {
        public class Storage<T> : SerializableDictionaryBase.Storage
        {
            public T data;
        }
    }
}

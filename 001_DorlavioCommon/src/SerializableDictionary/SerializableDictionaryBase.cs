/*
 * Declares nested helpers for derived classes: an empty storage base and a Dictionary subclass
 * that re-exposes the standard constructors.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlavio.Common.SerializableDictionary
{
    public abstract class SerializableDictionaryBase
    {
        public abstract class Storage
        {
        }

        protected class Dictionary<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue>
        {
            public Dictionary()
            {
            }

            public Dictionary(IDictionary<TKey, TValue> dict) : base(dict)
            {
            }

            /// <summary>
            /// A subclass must declare this constructor itself for runtime deserialization to
            /// construct it.
            /// </summary>
            public Dictionary(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

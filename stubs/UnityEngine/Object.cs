// Stand-in for Unity's UnityEngine.Object: the base of every engine object, where a destroyed
// object compares equal to null.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static readonly List<Object> PendingDestroy = new List<Object>();

        private bool _destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object x, Object y)
        {
            return IsNull(x) ? IsNull(y) : !IsNull(y) && ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Destroys the object at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj)) PendingDestroy.Add(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj)) obj.DestroyNow();
        }

        /// <summary>
        /// No scene is ever loaded here, so every object lasts.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// Clones the GameObject of the original with its children, components and serialized
        /// fields; references inside the clone point into the clone.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var clone = source.CloneInactive(map);
            foreach (var pair in map)
            {
                if (pair.Key is Component) Serializer.CopyFields(pair.Key, pair.Value, map);
            }

            clone.name = source.name + "(Clone)";
            clone.SetActive(source.activeSelf);
            return (T)map[original];
        }

        internal static void DestroyPending()
        {
            var pending = PendingDestroy.ToArray();
            PendingDestroy.Clear();
            foreach (var obj in pending)
            {
                if (!IsNull(obj)) obj.DestroyNow();
            }
        }

        internal virtual void DestroyNow()
        {
            _destroyed = true;
        }

        /// <summary>
        /// Calls the message method of that name declared on the object's class or a base class,
        /// private ones included, and logs what it throws as Unity does.
        /// </summary>
        internal void SendMessageInternal(string message)
        {
            for (var type = GetType(); type != null && type != typeof(Object); type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method == null) continue;
                try
                {
                    method.Invoke(this, null);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException);
                }

                return;
            }
        }

        private static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj._destroyed;
        }
    }
}

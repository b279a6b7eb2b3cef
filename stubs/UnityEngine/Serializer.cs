// The stand-in's own: does for components and assets what Unity's serializer does for them in a
// scene, giving serialized fields their values and copying them into clones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Serializer
    {
        /// <summary>
        /// Unity's limit on nested serialized classes.
        /// </summary>
        private const int MaxDepth = 10;

        /// <summary>
        /// Each serialized field still null becomes an empty string, an empty list or array, or a
        /// new instance of a [Serializable] class, filled the same way; object references stay null.
        /// </summary>
        internal static void FillDefaults(object target, int depth)
        {
            if (depth > MaxDepth) return;
            foreach (var field in SerializedFields(target.GetType()))
            {
                var value = field.GetValue(target);
                if (value == null)
                {
                    value = NewEmpty(field.FieldType);
                    field.SetValue(target, value);
                }

                if (value != null && IsSerializableClass(value.GetType())) FillDefaults(value, depth + 1);
            }
        }

        /// <summary>
        /// Copies the serialized fields of source into target; references to originals in the map
        /// point to their copies.
        /// </summary>
        internal static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            foreach (var field in SerializedFields(source.GetType()))
            {
                field.SetValue(target, Copy(field.GetValue(source), map));
            }
        }

        private static object Copy(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object obj:
                    return map.TryGetValue(obj, out var copy) ? copy : obj;
                case Array array:
                    var newArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (var i = 0; i < array.Length; i++)
                    {
                        newArray.SetValue(Copy(array.GetValue(i), map), i);
                    }

                    return newArray;
                case IList list when IsList(value.GetType()):
                    var newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list)
                    {
                        newList.Add(Copy(item, map));
                    }

                    return newList;
            }

            if (!IsSerializableClass(value.GetType())) return value;
            var newValue = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, newValue, map);
            return newValue;
        }

        private static object NewEmpty(Type type)
        {
            if (type == typeof(string)) return "";
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            if (IsList(type) || IsSerializableClass(type)) return Activator.CreateInstance(type, true);
            return null;
        }

        private static bool IsList(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
        }

        private static bool IsSerializableClass(Type type)
        {
            return type.IsClass && !type.IsAbstract && type.IsDefined(typeof(SerializableAttribute), false)
                   && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type)
                   && type.Assembly != typeof(object).Assembly
                   && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
        }

        /// <summary>
        /// Public fields and [SerializeField] ones of the class and its bases, less static,
        /// readonly and [NonSerialized] ones, and those of a type Unity does not serialize.
        /// </summary>
        private static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (; type != null && type != typeof(Object); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!field.IsPublic && !field.IsDefined(typeof(SerializeField), false)) continue;
                    var fieldType = field.FieldType;
                    if (fieldType.IsClass && fieldType != typeof(string) && !fieldType.IsArray && !IsList(fieldType)
                        && !typeof(Object).IsAssignableFrom(fieldType) && !fieldType.IsDefined(typeof(SerializableAttribute), false)) continue;
                    yield return field;
                }
            }
        }
    }
}

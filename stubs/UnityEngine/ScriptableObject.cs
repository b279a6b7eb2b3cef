// Stand-in for Unity's UnityEngine.ScriptableObject: an asset holding data outside the scene.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        /// <summary>
        /// Makes the asset with its serialized defaults and runs its OnEnable, as loading it does.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var asset = (T)Activator.CreateInstance(typeof(T), true);
            asset.name = typeof(T).Name;
            Serializer.FillDefaults(asset, 0);
            asset.SendMessageInternal("OnEnable");
            return asset;
        }
    }
}

using Newtonsoft.Json;
using UnityEngine;

namespace Dorlavio.Common.SaveGame
{
    /// <summary>
    /// Class for saving and loading objects as JSON in the PlayerPrefs via Newtonsoft
    /// </summary>
    public static class SaveGamePrefs<T> where T : new()
    {
        public static void Save(T obj, string name = "")
        {
            // Key is the type's full name, "_" and name, e.g. "A.B_main"; renaming or moving T
            // loses older saves.
            PlayerPrefs.SetString(typeof(T).FullName + "_" + name, JsonConvert.SerializeObject(obj));
        }

        public static T Load(string name = "")
        {
            var key = typeof(T).FullName + "_" + name;

            var jsonString = PlayerPrefs.GetString(key);

            // PlayerPrefs returns an empty string for a missing key, so an unsaved or cleared
            // entry yields a new T.
            if (string.IsNullOrEmpty(jsonString))
            {
                return new T();
            }

            return JsonConvert.DeserializeObject<T>(jsonString);
        }
    }
}

// Stand-in for Unity's UnityEngine.PlayerPrefs: strings by key, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> Strings = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            Strings[key] = value;
        }

        /// <summary>
        /// "" for a key never set.
        /// </summary>
        public static string GetString(string key)
        {
            return Strings.TryGetValue(key, out var value) ? value : "";
        }
    }
}

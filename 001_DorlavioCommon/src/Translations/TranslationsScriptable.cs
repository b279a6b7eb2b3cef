using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Dorlavio.Common.Translations
{
    /// <summary>
    /// Translations scriptable that holds all translations for a given project, or subpart.
    /// Supports categories and default/fallback values if a translation is missing.
    /// </summary>
    [CreateAssetMenu(menuName = "Dorlavio/Common/Translations")]
    public class TranslationsScriptable : SerializedScriptableObject
    {
        /// <summary>
        /// Locale that should be used by default.
        /// This locale will be used as a fallback if a given translation is missing for the active locale (<see cref="CurrentLanguage"/>).
        /// </summary>
        public SystemLanguage DefaultLanguage = SystemLanguage.English;
        
        /// <summary>
        /// Internally cached translations.
        /// </summary>
        public readonly Dictionary<string, Translation> Translations = new Dictionary<string, Translation>();
        
        /// <summary>
        /// Collection of subpart translation scriptables, mapped by their prefix.
        /// E.G. "Settings" for all settings related translation keys.
        /// </summary>
        [UsedImplicitly]
        public readonly Dictionary<string, TranslationsScriptable> CategorizedTranslations = new Dictionary<string, TranslationsScriptable>();
        
        /// <summary>
        /// Action that gets called if a translation couldn't be found.
        /// </summary>
        public static Action<string> OnMissingTranslation = null;
        
        /// <summary>
        /// Action that gets called, if the target translation could not be found in the current locale, and the default locale got used.
        /// </summary>
        public static Action<string> OnDefaultTranslation = null;
        
        /// <summary>
        /// The active locale, that translations should be selected in.
        /// </summary>
        public static SystemLanguage CurrentLanguage = SystemLanguage.English;

        /// <summary>
        /// Core function to translate keys into Strings.
        /// </summary>
        public string TranslateText(string key, TranslationParams parameters = null, string defaultValue = null)
        {
            // Resolves one level: a key matching a category prefix is looked up only in that
            // category, not here.
            var translationsConfig = GetTranslationsScriptable(key);
            return translationsConfig.TranslateTextInternally(key, parameters, defaultValue);
        }

        private string TranslateTextInternally(string key, TranslationParams parameters = null, string defaultValue = null)
        {
            // Without an explicit default the key itself is returned.
            defaultValue ??= key;
            parameters ??= new TranslationParams();

            // Tries CurrentLanguage, then the DefaultLanguage of the scriptable owning the key,
            // which may differ from the root's.
            if (Translations.TryGetValue(key, out var translation) && (translation.Translations.TryGetValue(new TranslationKey(CurrentLanguage), out var result) || translation.Translations.TryGetValue(new TranslationKey(DefaultLanguage), out result)))
            {
                // Placeholders are filled only in found texts; a returned default is never parsed.
                return parameters.Parse(result);
            }

            // Passing the key itself as default also counts as missing.
            if (key == defaultValue)
            {
                OnMissingTranslation?.Invoke(key);
            }
            else
            {
                OnDefaultTranslation?.Invoke(key);
            }

            return defaultValue;
        }
     
        /// <summary>
        /// Gets all loaded translation keys.
        /// </summary>
        public List<string> GetTranslationKeys(bool includeCategories = true)
        {
            // A copy, so callers may change it; category keys are added as stored, nested
            // categories included, and may repeat.
            var keys = Translations.Keys.ToList();

            if (includeCategories)
            {
                foreach (var categoryTranslationsConfig in CategorizedTranslations)
                {
                    if (categoryTranslationsConfig.Value == null) continue;
                    keys.AddRange(categoryTranslationsConfig.Value.GetTranslationKeys());
                }
            }

            return keys;
        }

        /// <summary>
        /// Checks if the given key has a translation in the given language, or in the active locale if none is given.
        /// </summary>
        public bool HasTranslation(string key, SystemLanguage? language = null)
        {

            if (language == null)
            {
                language = CurrentLanguage;
            }

            // Checks only the given language, without the DefaultLanguage fallback TranslateText
            // uses.
            return GetTranslationsScriptable(key).Translations.TryGetValue(key, out var result) && result.Translations.ContainsKey(new TranslationKey(language.Value));
        }
        
        /// <summary>
        /// Checks if the given key has a translation config in the local cache.
        /// </summary>
        public bool HasTranslationConfig(string key)
        {
            return GetTranslationsScriptable(key).Translations.ContainsKey(key);
        }
        
        /// <summary>
        /// Gets the cached value of the translation config for the target key.
        /// </summary>
        public Translation GetTranslationConfig(string key)
        {
            // Null for an unknown key.
            return !GetTranslationsScriptable(key).Translations.TryGetValue(key, out var result) ? null : result;
        }
        
        /// <summary>
        /// Function to overwrite the cached config of translations.
        /// </summary>
        public void SetTranslationConfig(string key, Translation value, bool save = true)
        {
            // Replaces the whole entry with all its languages.
            GetTranslationsScriptable(key).Translations[key] = value;
        }

        /// <summary>
        /// Function to remove the given translation key / config from the cache.
        /// </summary>
        public void RemoveTranslationConfig(string key)
        {
            GetTranslationsScriptable(key).Translations.Remove(key);
        }

        /// <summary>
        /// Gets the translation scriptable for the target translation key.
        /// Key needs to follow the scriptable prefix, e.g. Settings.BGM when the Settings Scriptable holds all BGM Settings related Translations.
        /// </summary>
        public TranslationsScriptable GetTranslationsScriptable(string key)
        {
            // The first prefix match in dictionary enumeration order wins, so overlapping prefixes
            // such as "Set" and "Settings" have no fixed priority.
            foreach (var categorizedTranslation in CategorizedTranslations)
            {
                if (key.StartsWith(categorizedTranslation.Key))
                {
                    return categorizedTranslation.Value;
                }
            }

            // Not recursive: a category's own categories are not searched.
            return this;
        }
    }
}

using System;

namespace Dorlavio.Common.Translations
{
    /// <summary>
    /// Class to get/set translations in the scriptable.
    /// </summary>
    [Serializable]
    public class TranslationSelector
    {
        /// <summary>
        /// Function that should return a translation for the target key.
        /// Can use <see cref="TranslationsScriptable.GetTranslationConfig"/>
        /// </summary>
        [NonSerialized]
        public Func<Translation> GetTranslation;
        
        /// <summary>
        /// Function that should overwrite the current cached translation for the target key.
        /// Can use <see cref="TranslationsScriptable.SetTranslationConfig"/>
        /// </summary>
        [NonSerialized]
        public Action<Translation> SetTranslation;

        public Translation Value
        {
            // Both accessors call the delegates directly; being NonSerialized they are null after
            // deserialization until set again, and using Value then throws.
            get => GetTranslation();
            set => SetTranslation(value);
        }

        public TranslationSelector(Func<Translation> get, Action<Translation> set)
        {
            GetTranslation = get;
            SetTranslation = set;
        }
    }
}

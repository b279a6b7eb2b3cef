/*
 * Wraps a language to key translations; struct equality compares that field.
 */
using UnityEngine;

namespace Dorlavio.Common.Translations
{
    public struct TranslationKey
    {
        public SystemLanguage Language;
        
        public TranslationKey(SystemLanguage language = SystemLanguage.English)
        {
            Language = language;
        }
    }
}

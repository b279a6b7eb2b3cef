/*
 * Declares export destination options and a struct holding one translated string, keyed by a
 * string key and a SystemLanguage.
 */
using UnityEngine;

namespace Dorlavio.Common.Translations
{
    public enum ExportDestination
    {
        Json,
        Csv,
        GoogleSheets,
        Supabase
    }
    
    public struct ExportedTranslation
    {
        public string Key;
        
        public SystemLanguage Language;
        public string Value;
    }
}

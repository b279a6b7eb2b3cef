/*
 * Maps each language key to the translated text for one entry.
 */
using System;
using System.Collections.Generic;

namespace Dorlavio.Common.Translations
{
    [Serializable]
    public class Translation
    {
        public Dictionary<TranslationKey, string> Translations = new Dictionary<TranslationKey, string>();
    }
}

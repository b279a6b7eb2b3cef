/*
 * Covers TranslationsScriptable lookups with parameter filling and fallbacks, key listing and
 * editing across a category scriptable, and the TranslateTextMeshProUGUI component. Scriptable
 * builds the shared data: "hello" in English and German, and a Settings category scriptable
 * holding "Settings.BGM". CurrentLanguage and the missing and default hooks are static, so the
 * fallback test restores them before its asserts.
 */
using System.Collections.Generic;
using System.Reflection;
using Dorlavio.Common.Translations;
using Dorlavio.Common.Translations.Behaviours;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TranslationTests : PlayModeTest
    {
        /// <summary>
        /// German is added only when given, so a key with English alone has no German text.
        /// </summary>
        private static Translation Texts(string english, string german = null)
        {
            var translation = new Translation();
            translation.Translations[new TranslationKey(SystemLanguage.English)] = english;
            if (german != null) translation.Translations[new TranslationKey(SystemLanguage.German)] = german;
            return translation;
        }

        private static TranslationsScriptable Scriptable()
        {
            var translations = ScriptableObject.CreateInstance<TranslationsScriptable>();
            // The English text takes parameters: {s} and {s2} from StringParams, {x} and {x2} from
            // IntParams, each in order.
            translations.Translations["hello"] = Texts("Hello {s}, {x} of {x2} {s2}", "Hallo {s}");
            var settings = ScriptableObject.CreateInstance<TranslationsScriptable>();
            settings.Translations["Settings.BGM"] = Texts("Music");
            // Keys starting with "Settings." are expected to reach this nested scriptable, both
            // when read and when set through SetTranslationConfig.
            translations.CategorizedTranslations["Settings"] = settings;
            return translations;
        }

        [Fact]
        public void TranslationsFallBackFromCurrentToDefaultLanguageToDefaultValueOrKey()
        {
            var translations = Scriptable();
            var missing = new List<string>();
            var defaulted = new List<string>();
            TranslationsScriptable.OnMissingTranslation = missing.Add;
            TranslationsScriptable.OnDefaultTranslation = defaulted.Add;
            var parameters = new TranslationParams { IntParams = new[] { 2, 5 }, StringParams = new[] { "Ada", "!" } };

            TranslationsScriptable.CurrentLanguage = SystemLanguage.German;
            // German has its own text, so only {s} is filled: "Hallo Ada".
            Assert.Equal("Hallo Ada", translations.TranslateText("hello", parameters));
            TranslationsScriptable.CurrentLanguage = SystemLanguage.French;
            // French has no text, so the English one is used and filled as "Hello Ada, 2 of 5 !".
            Assert.Equal("Hello Ada, 2 of 5 !", translations.TranslateText("hello", parameters));
            Assert.Equal("Music", translations.TranslateText("Settings.BGM"));
            // No text and no default: the key itself is returned and reported as missing.
            Assert.Equal("none", translations.TranslateText("none"));
            // The default value is returned and reported to OnDefaultTranslation.
            Assert.Equal("fallback", translations.TranslateText("other", defaultValue: "fallback"));
            // Even with a default passed, Settings.none is expected among the missing keys, not
            // the defaulted ones.
            Assert.Equal("Settings.none", translations.TranslateText("Settings.none", defaultValue: "Settings.none"));
            TranslationsScriptable.OnMissingTranslation = TranslationsScriptable.OnDefaultTranslation = null;
            TranslationsScriptable.CurrentLanguage = SystemLanguage.English;
            Assert.Equal(new[] { "none", "Settings.none" }, missing);
            Assert.Equal(new[] { "other" }, defaulted);
        }

        [Fact]
        public void TranslationKeysAreListedCheckedReadSetAndRemoved()
        {
            var translations = Scriptable();
            // The listing includes category keys unless false is passed.
            Assert.Equal(new[] { "hello", "Settings.BGM" }, translations.GetTranslationKeys());
            Assert.Equal(new[] { "hello" }, translations.GetTranslationKeys(false));
            Assert.True(translations.HasTranslation("hello", SystemLanguage.German));
            // Settings.BGM has English only.
            Assert.False(translations.HasTranslation("Settings.BGM", SystemLanguage.German));
            Assert.True(translations.HasTranslationConfig("Settings.BGM"));
            Assert.Null(translations.GetTranslationConfig("none"));

            var selector = new TranslationSelector(() => translations.GetTranslationConfig("Settings.SFX"), t => translations.SetTranslationConfig("Settings.SFX", t));
            var sound = Texts("Sound");
            // The setter stores the new text in the Settings category scriptable, and the getter
            // then finds it there.
            selector.Value = sound;
            Assert.Same(sound, translations.CategorizedTranslations["Settings"].GetTranslationConfig("Settings.SFX"));
            Assert.Same(sound, selector.Value);
            translations.RemoveTranslationConfig("hello");
            Assert.False(translations.HasTranslationConfig("hello"));
        }

        [Fact]
        public void TranslatedTextShowsItsKeyOnEnableAndOffersTheScriptablesKeys()
        {
            // Added inactive so Key, UseDefault and DefaultValue are set before OnEnable; the text
            // is expected right on activation, with no frame.
            var translated = AddInactive<TranslateTextMeshProUGUI>();
            var fallback = AddInactive<TranslateTextMeshProUGUI>();
            translated.TranslationsScriptable = fallback.TranslationsScriptable = Scriptable();
            translated.Key = "Settings.BGM";
            fallback.Key = "none";
            fallback.UseDefault = true;
            fallback.DefaultValue = "-";
            translated.gameObject.SetActive(true);
            fallback.gameObject.SetActive(true);
            Assert.Equal("Music", translated.GetComponent<TextMeshProUGUI>().text);
            Assert.Equal("-", fallback.GetComponent<TextMeshProUGUI>().text);

            // Reads the Odin dropdown on Key and calls its non-public getter by name; it should
            // offer every key of the scriptable, category keys included.
            var dropdown = typeof(TranslateTextMeshProUGUI).GetField("Key").GetCustomAttribute<ValueDropdownAttribute>();
            var keys = (ValueDropdownList<string>)typeof(TranslateTextMeshProUGUI)
                .GetMethod(dropdown.ValuesGetter, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(translated, null);
            Assert.Equal(new[] { "hello", "Settings.BGM" }, keys.ConvertAll(k => k.Value));
        }
    }
}

/*
 * Writes the translation of Key into the sibling TextMeshProUGUI each time the component is
 * enabled; the inspector lists known keys from the assigned asset in a dropdown.
 */
using TMPro;
using UnityEngine;
using Sirenix.OdinInspector;

namespace Dorlavio.Common.Translations.Behaviours
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class TranslateTextMeshProUGUI : MonoBehaviour
    {
        [ValueDropdown(nameof(GetTranslationKeys))]
        public string Key;
        public bool UseDefault;
        public string DefaultValue;
        public TranslationsScriptable TranslationsScriptable;
        private TextMeshProUGUI _text;

        private void OnEnable()
        {
            UpdateView();
        }

        private void UpdateView()
        {
            // Cached on first use; RequireComponent keeps one on the object.
            if (_text == null)
            {
                _text = GetComponent<TextMeshProUGUI>();
            }

            // TranslationsScriptable must be assigned; with UseDefault off, null is passed and the
            // key itself becomes the fallback.
            _text.text = TranslationsScriptable.TranslateText(Key, defaultValue: UseDefault ? DefaultValue : null);
        }

        private ValueDropdownList<string> GetTranslationKeys()
        {
            var list = new ValueDropdownList<string>();
            // No asset yet gives an empty dropdown instead of an error.
            if (TranslationsScriptable == null)
            { 
                return list;
            }

            // Includes keys from category assets.
            TranslationsScriptable.GetTranslationKeys().ForEach(k => list.Add(new ValueDropdownItem<string>(k, k)));

            return list;
        }
    }
}
